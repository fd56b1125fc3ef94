// Stand-in for the DevExpress data and utility namespaces (custom summaries, cell appearance),
// written for this project. Namespaces that the screen imports but takes nothing from hold an
// empty internal placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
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

    /// <summary>
    /// The list behind the stand-in's collections (columns, bands, views, levels, items, pages):
    /// each collection adds its own Add, which ties the item to its owner.
    /// </summary>
    public abstract class ItemList<T> : IEnumerable<T>
    {
        internal readonly List<T> list = new List<T>();

        public int Count
        {
            get { return list.Count; }
        }

        public T this[int index]
        {
            get { return list[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraPrinting
{
    internal static class NamespacePlaceholder
    {
    }
}
