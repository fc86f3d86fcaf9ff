// Stand-in for Blend's System.Windows.Interactivity (not served by the NuGet registry):
// only the behavior types that ChartBuilder uses, written from their callers.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Logic attached to one element: Attach sets AssociatedObject and calls OnAttached, Detach calls
    /// OnDetaching and clears it.
    /// </summary>
    public abstract class Behavior
    {
        protected DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject element)
        {
            AssociatedObject = element;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }
    }

    /// <summary>
    /// A behavior for elements of type T.
    /// </summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    /// <summary>
    /// The behaviors of one element: adding one attaches it to that element, removing one detaches it.
    /// </summary>
    public sealed class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject owner;

        internal BehaviorCollection(DependencyObject owner) => this.owner = owner;

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(owner);
        }

        protected override void SetItem(int index, Behavior item)
        {
            this[index].Detach();
            base.SetItem(index, item);
            item.Attach(owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (Behavior item in this) item.Detach();
            base.ClearItems();
        }
    }

    /// <summary>
    /// Holds the attached Behaviors collection; XAML reads it through GetBehaviors and adds to it.
    /// </summary>
    public static class Interaction
    {
        // Registered under another name, so that XAML goes through GetBehaviors, which creates the
        // collection on first use.
        private static readonly DependencyProperty BehaviorsCollectionProperty =
            DependencyProperty.RegisterAttached("BehaviorsCollection", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject element)
        {
            if (!(element.GetValue(BehaviorsCollectionProperty) is BehaviorCollection behaviors))
            {
                element.SetValue(BehaviorsCollectionProperty, behaviors = new BehaviorCollection(element));
            }
            return behaviors;
        }
    }
}
