/*
 * Lets the mouse wheel resize a Viewbox by changing its MaxHeight by the wheel delta, kept between
 * 260 and 1000.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace ChartBuilder
{
    public class ScaleViewbox : Behavior<Viewbox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.MouseWheel += AssociatedObject_MouseWheel;
        }

        private void AssociatedObject_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if(sender is Viewbox vb){
                // For example, MaxHeight 300 with delta -120 gives 180, which is raised to 260. An
                // unset MaxHeight is infinity, so the first scroll lands on 1000.
                vb.MaxHeight = Math.Max(vb.MaxHeight + e.Delta, 260);
                vb.MaxHeight = Math.Min(vb.MaxHeight, 1000);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.MouseWheel -= AssociatedObject_MouseWheel;
        }
    }
}
