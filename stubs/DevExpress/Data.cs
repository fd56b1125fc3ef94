// Stand-in for the DevExpress data and utility namespaces (custom summaries, cell appearance),
// written for this project. Namespaces that the screen imports but takes nothing from hold an
// empty internal placeholder.
using System;
using System.Drawing;

namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        None,
        Custom
    }

    public enum CustomSummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>
    /// One object per summary item and calculation: Start, then Calculate once per data row,
    /// then Finalize. TotalValue keeps what the handler stored across the steps.
    /// </summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; private set; }
        public CustomSummaryProcess SummaryProcess { get; internal set; }
        public int RowHandle { get; internal set; }
        public object FieldValue { get; internal set; }
        public object TotalValue { get; set; }
    }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours a cell is drawn with. Color.Empty leaves the grid's own colour.
    /// </summary>
    public class AppearanceObject
    {
        public AppearanceObject()
        {
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    internal static class NamespacePlaceholder
    {
    }
}
