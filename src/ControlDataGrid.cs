/*
 * Attached to a DataGrid whose DataContext is ViewModelCHB, it asks the view model to redraw the
 * chart after a cell edit ends, or after Delete is released outside an edit. BeginningEdit raises
 * a flag that marks an edit in progress. CellEditEnding commits the row, redraws the chart and
 * then clears both flags.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using ChartBuilder.Views;

namespace ChartBuilder
{
    public class ControlDataGrid : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.BeginningEdit += AssociatedObject_BeginningEdit;
            AssociatedObject.CellEditEnding += AssociatedObject_CellEditEnding;
            AssociatedObject.KeyUp += AssociatedObject_KeyUp;
        }

        private void AssociatedObject_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key only removes a row when no edit is in progress, so only then is the
            // chart redrawn; on key-up the row is already gone and may have been the last one.
            if ((sender as DataGrid)?.DataContext is ViewModelCHB vm && isManualEditBegin.Equals(false) && e.Key.Equals(Key.Delete))
            {
                vm.ViewChart();
            }
        }
        /// <summary>
        /// Guards against re-entry: committing the row from inside CellEditEnding can raise
        /// CellEditEnding again, and without this flag the handler would commit and redraw
        /// recursively.
        /// </summary>
        bool isManualEditCommit = false;
        bool isManualEditBegin = false;
        private void AssociatedObject_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if ((sender as DataGrid)?.DataContext is ViewModelCHB vm && isManualEditCommit.Equals(false))
            {
                isManualEditCommit = true;
                (sender as DataGrid).CommitEdit(DataGridEditingUnit.Row, true);
                vm.ViewChart();
                isManualEditCommit = false;
                isManualEditBegin = false;
            }
        }

        private void AssociatedObject_BeginningEdit(object sender, DataGridBeginningEditEventArgs e) => isManualEditBegin = true;

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.BeginningEdit -= AssociatedObject_BeginningEdit;
            AssociatedObject.CellEditEnding -= AssociatedObject_CellEditEnding;
            AssociatedObject.KeyUp -= AssociatedObject_KeyUp;
        }
    }
}
