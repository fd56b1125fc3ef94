// Stand-in for the DevExpress XtraGrid (GridControl, grid and banded views, columns, bands, footer
// summaries, level views), written for this project on plain Windows Forms. Each view is painted
// by an inner DataGridView in virtual mode; a row handle is the row's index in the view's
// DataView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows its MainView over the rows of DataSource (a DataTable, through its DefaultView). The
    /// level views in LevelTree show, in a lower pane, the child rows of the focused master row.
    /// </summary>
    public class GridControl : Control
    {
        internal const int InvalidRowHandle = int.MinValue;
        private readonly Panel levelHost = new Panel();
        private readonly Splitter splitter = new Splitter();
        private BaseView mainView;
        private BaseView focusedView;
        private object dataSource;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelTree(this);
            levelHost.Dock = DockStyle.Bottom;
            splitter.Dock = DockStyle.Bottom;
            Size = new Size(400, 200);
        }

        /// <summary>
        /// Every view of the grid: the main view, the level views and any other added view.
        /// </summary>
        public ViewRepositoryCollection ViewCollection { get; private set; }

        /// <summary>
        /// This returns the same collection as ViewCollection, whereas in DevExpress Views holds
        /// only the views created for display and ViewCollection holds the views added to the grid.
        /// </summary>
        public ViewRepositoryCollection Views
        {
            get { return ViewCollection; }
        }

        public GridLevelTree LevelTree { get; private set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                focusedView = value;
                if (value != null)
                {
                    ViewCollection.Add(value);
                }
                RebuildLayout();
                BindViews();
            }
        }

        /// <summary>
        /// The view the user last focused; the main view until then.
        /// </summary>
        public BaseView FocusedView
        {
            get { return focusedView ?? mainView; }
            set { focusedView = value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                BindViews();
            }
        }

        internal void BindViews()
        {
            GridView main = mainView as GridView;
            if (main != null)
            {
                // Only a DataTable (through its DefaultView) or a DataView is bound; any other
                // source leaves the main view empty, while DevExpress's GridControl takes any
                // IList or IListSource.
                DataTable table = dataSource as DataTable;
                main.Bind(table != null ? table.DefaultView : dataSource as DataView);
            }
            BindLevels();
        }

        /// <summary>
        /// Binds each level view to the rows that its relation gives for the focused master row.
        /// </summary>
        internal void BindLevels()
        {
            GridView main = mainView as GridView;
            DataRowView master = main == null ? null : main.GetRowView(main.FocusedRowHandle);
            // Each level view fills a pane below the main view with the children of the focused
            // master row only, whereas DevExpress nests detail views under each expanded master
            // row.
            foreach (GridLevelNode node in LevelTree.Nodes)
            {
                GridView view = node.LevelTemplate as GridView;
                if (view == null || view == main)
                {
                    continue;
                }
                DataRelation relation = master == null ? null : master.Row.Table.ChildRelations[node.RelationName];
                view.Bind(relation == null ? null : master.CreateChildView(relation));
            }
        }

        /// <summary>
        /// Places the main view's pane and, under a splitter, the level views' panes. The main pane
        /// stays put when only the levels change.
        /// </summary>
        internal void RebuildLayout()
        {
            SuspendLayout();
            GridView main = mainView as GridView;
            if (main == null || main.Pane.Parent != this)
            {
                Controls.Clear();
                if (main != null)
                {
                    main.Pane.Dock = DockStyle.Fill;
                    Controls.Add(main.Pane);
                }
            }
            List<GridView> levels = new List<GridView>();
            foreach (GridLevelNode node in LevelTree.Nodes)
            {
                GridView view = node.LevelTemplate as GridView;
                if (view != null && view != main && !levels.Contains(view))
                {
                    levels.Add(view);
                }
            }
            levelHost.Controls.Clear();
            // Docking takes the last added control first, so the first level ends up on top.
            for (int i = levels.Count - 1; i >= 0; i--)
            {
                levels[i].Pane.Dock = i == levels.Count - 1 ? DockStyle.Fill : DockStyle.Top;
                levels[i].Pane.Height = 150;
                levelHost.Controls.Add(levels[i].Pane);
            }
            if (levels.Count > 0 && levelHost.Parent != this)
            {
                levelHost.Height = Math.Max(120, Height * 2 / 5);
                Controls.Add(splitter);
                Controls.Add(levelHost);
            }
            else if (levels.Count == 0 && levelHost.Parent == this)
            {
                Controls.Remove(levelHost);
                Controls.Remove(splitter);
            }
            ResumeLayout();
        }
    }

    public class ViewRepositoryCollection : ItemList<BaseView>
    {
        private readonly GridControl grid;

        internal ViewRepositoryCollection(GridControl grid)
        {
            this.grid = grid;
        }

        public void Add(BaseView view)
        {
            if (!list.Contains(view))
            {
                list.Add(view);
            }
            view.gridControl = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }

    }

    public class GridLevelTree
    {
        internal GridLevelTree(GridControl grid)
        {
            Nodes = new GridLevelNodeCollection(grid);
        }

        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelNode
    {
        internal GridLevelNode(string relationName, BaseView levelTemplate)
        {
            RelationName = relationName;
            LevelTemplate = levelTemplate;
        }

        public string RelationName { get; private set; }
        public BaseView LevelTemplate { get; private set; }
    }

    public class GridLevelNodeCollection : ItemList<GridLevelNode>
    {
        private readonly GridControl grid;

        internal GridLevelNodeCollection(GridControl grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Shows the view under the master rows through the DataRelation of that name. A view shows
        /// in one level only, so adding it again replaces its earlier node.
        /// </summary>
        public GridLevelNode Add(string relationName, BaseView levelTemplate)
        {
            list.RemoveAll(n => n.LevelTemplate == levelTemplate);
            GridLevelNode node = new GridLevelNode(relationName, levelTemplate);
            list.Add(node);
            grid.ViewCollection.Add(levelTemplate);
            grid.RebuildLayout();
            grid.BindLevels();
            return node;
        }

        public void Clear()
        {
            foreach (GridLevelNode node in list)
            {
                GridView view = node.LevelTemplate as GridView;
                if (view != null && view != grid.MainView)
                {
                    view.Bind(null);
                }
                if (grid.FocusedView == node.LevelTemplate)
                {
                    grid.FocusedView = null;
                }
            }
            list.Clear();
            grid.RebuildLayout();
        }

    }

    public class GridSummaryItem
    {
        internal GridColumn column;
        private object summaryValue;

        public GridSummaryItem()
        {
            FieldName = string.Empty;
            DisplayFormat = string.Empty;
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
        {
            SummaryType = summaryType;
            FieldName = fieldName ?? string.Empty;
            DisplayFormat = displayFormat ?? string.Empty;
            Tag = tag;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// The TotalValue the CustomSummaryCalculate handler left at Finalize; null when it set none
        /// or when the footer is off.
        /// </summary>
        public object SummaryValue
        {
            get
            {
                GridView view = column == null ? null : column.View as GridView;
                if (view != null)
                {
                    view.EnsureSummaries();
                }
                return summaryValue;
            }
        }

        internal void SetValue(object value)
        {
            summaryValue = value;
        }

        internal string DisplayText
        {
            get { return string.Format(DisplayFormat.Length > 0 ? DisplayFormat : "{0}", SummaryValue); }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag)
            : base(summaryType, fieldName, displayFormat, tag)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A new column is hidden (Visible false, VisibleIndex -1) until it is shown. Showing a hidden
    /// column with Visible puts it after the visible ones; VisibleIndex puts it at that place.
    /// </summary>
    public class GridColumn
    {
        internal ColumnView view;
        private string fieldName = string.Empty;
        private string caption = string.Empty;
        private bool visible;
        private int requestedIndex = -1;
        private int width = 75;

        public GridColumn()
        {
            Name = string.Empty;
            Summary = new GridColumnSummaryItemCollection(this);
        }

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value ?? string.Empty;
                Changed();
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                requestedIndex = -1;
                if (view != null)
                {
                    if (value)
                    {
                        view.ShowColumn(this, -1);
                    }
                    else
                    {
                        view.HideColumn(this);
                    }
                }
            }
        }

        public int VisibleIndex
        {
            get
            {
                if (view != null)
                {
                    return view.visibleOrder.IndexOf(this);
                }
                return visible ? Math.Max(requestedIndex, 0) : -1;
            }
            set
            {
                if (value < 0)
                {
                    Visible = false;
                    return;
                }
                visible = true;
                requestedIndex = value;
                if (view != null)
                {
                    view.ShowColumn(this, value);
                }
            }
        }

        public GridColumnSummaryItemCollection Summary { get; private set; }

        public ColumnView View
        {
            get { return view; }
        }

        internal string HeaderText
        {
            get { return caption.Length > 0 ? caption : fieldName; }
        }

        internal void Attach(ColumnView owner)
        {
            view = owner;
            if (visible)
            {
                owner.ShowColumn(this, requestedIndex);
            }
            owner.OnColumnsChanged();
        }

        internal void SetWidthFromGrid(int value)
        {
            width = value;
        }

        internal void Changed()
        {
            if (view != null)
            {
                view.OnColumnsChanged();
            }
        }
    }

    public class GridColumnCollection : ItemList<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The column with that field name, or null.
        /// </summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in list)
                {
                    if (column.FieldName == fieldName)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        public void Add(GridColumn column)
        {
            if (list.Contains(column))
            {
                return;
            }
            list.Add(column);
            column.Attach(view);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

    }

    public class GridColumnSummaryItemCollection : ItemList<GridColumnSummaryItem>
    {
        private readonly GridColumn column;

        internal GridColumnSummaryItemCollection(GridColumn column)
        {
            this.column = column;
        }

        public void Add(GridColumnSummaryItem item)
        {
            item.column = column;
            list.Add(item);
            GridView view = column.View as GridView;
            if (view != null)
            {
                view.OnSummariesChanged();
            }
        }

    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// Raised for each painted data cell; the colours left in Appearance paint the cell.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
            Appearance = new AppearanceObject();
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class BaseView : Component
    {
        // The view whose inner control holds the keyboard focus, or the one last given Focus().
        private static BaseView focused;
        internal GridControl gridControl;

        public BaseView()
        {
            Name = string.Empty;
        }

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (value != null)
                {
                    value.ViewCollection.Add(this);
                }
                else
                {
                    gridControl = null;
                }
            }
        }

        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event EventHandler LostFocus;

        public bool IsFocusedView
        {
            get { return focused == this; }
        }

        /// <summary>
        /// Makes this the focused view of its grid (and moves the keyboard focus to it when it is
        /// on screen).
        /// </summary>
        public virtual void Focus()
        {
            SetFocused();
        }

        internal void SetFocused()
        {
            if (focused == this)
            {
                return;
            }
            BaseView old = focused;
            focused = this;
            if (gridControl != null)
            {
                gridControl.FocusedView = this;
            }
            if (old != null)
            {
                old.OnFocusChanged();
                old.RaiseLostFocus();
            }
            OnFocusChanged();
        }

        internal void ReleaseFocus()
        {
            if (focused != this)
            {
                return;
            }
            focused = null;
            OnFocusChanged();
            RaiseLostFocus();
        }

        internal virtual void OnFocusChanged()
        {
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        private void RaiseLostFocus()
        {
            if (LostFocus != null)
            {
                LostFocus(this, EventArgs.Empty);
            }
        }
    }

    public class ColumnView : BaseView
    {
        internal DataView rows;
        internal int focusedRow;
        // Visible columns in display order, bands aside.
        internal readonly List<GridColumn> visibleOrder = new List<GridColumn>();

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        public IList<GridColumn> VisibleColumns
        {
            get { return GetVisibleColumns().AsReadOnly(); }
        }

        public int DataRowCount
        {
            get { return rows == null ? 0 : rows.Count; }
        }

        /// <summary>
        /// Always false: the grids of this stand-in are read-only.
        /// </summary>
        public bool IsEditing
        {
            get { return false; }
        }

        public int FocusedRowHandle
        {
            get
            {
                int count = DataRowCount;
                if (count == 0)
                {
                    return GridControl.InvalidRowHandle;
                }
                return Math.Max(0, Math.Min(focusedRow, count - 1));
            }
            set
            {
                if (value >= 0 && value < DataRowCount && value != FocusedRowHandle)
                {
                    focusedRow = value;
                    OnFocusedRowChanged(true);
                }
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView row = GetRowView(rowHandle);
            return row == null ? null : row.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        /// <summary>
        /// The cell's value (DBNull for a database null), or null for a row or field that does not
        /// exist.
        /// </summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRowView row = GetRowView(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName) || !row.Row.Table.Columns.Contains(fieldName))
            {
                return null;
            }
            return row[fieldName];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal DataRowView GetRowView(int rowHandle)
        {
            if (rows == null || rowHandle < 0 || rowHandle >= rows.Count)
            {
                return null;
            }
            return rows[rowHandle];
        }

        internal virtual List<GridColumn> GetVisibleColumns()
        {
            return new List<GridColumn>(visibleOrder);
        }

        /// <summary>
        /// Index -1 keeps a visible column where it is and puts a hidden one last.
        /// </summary>
        internal void ShowColumn(GridColumn column, int index)
        {
            if (index < 0)
            {
                if (visibleOrder.Contains(column))
                {
                    return;
                }
                index = visibleOrder.Count;
            }
            visibleOrder.Remove(column);
            visibleOrder.Insert(Math.Min(index, visibleOrder.Count), column);
            OnColumnsChanged();
        }

        internal void HideColumn(GridColumn column)
        {
            if (visibleOrder.Remove(column))
            {
                OnColumnsChanged();
            }
        }

        internal virtual void OnColumnsChanged()
        {
        }

        internal virtual void OnFocusedRowChanged(bool fromCode)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        CellSelect
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showFooter;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
            ShowGroupPanel = true;
        }

        public bool ShowFooter
        {
            get { return showFooter; }
            set
            {
                showFooter = value;
                view.OnSummariesChanged();
            }
        }

        /// <summary>
        /// Kept for the caller; no group panel is drawn.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                view.OnRowsChanged();
            }
        }

        /// <summary>
        /// Kept but not used: the inner control always selects single cells, while DevExpress's
        /// default here is RowSelect, which selects whole rows.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    /// <summary>
    /// Kept for the caller; the grids are read-only whatever Editable says.
    /// </summary>
    public class GridOptionsBehavior
    {
        public GridOptionsBehavior()
        {
            Editable = true;
        }

        public bool Editable { get; set; }
    }

    public class GridView : ColumnView
    {
        private readonly Dictionary<int, HashSet<GridColumn>> selection = new Dictionary<int, HashSet<GridColumn>>();
        private ViewPane pane;
        private bool columnsDirty = true;
        private bool rowsDirty = true;
        private bool summariesDirty;
        private bool levelsDirty;
        private bool syncPending;
        private int leftCoord;
        internal bool syncing;
        // The columns the inner control shows, in its column order.
        internal List<GridColumn> shown = new List<GridColumn>();

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsBehavior = new GridOptionsBehavior();
        }

        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler LeftCoordChanged;

        /// <summary>
        /// The horizontal scroll offset in pixels. Setting it, or the user scrolling, raises
        /// LeftCoordChanged when the value changes.
        /// </summary>
        public int LeftCoord
        {
            get { return leftCoord; }
            set
            {
                int coord = Math.Max(0, value);
                if (pane != null && pane.Grid.IsHandleCreated)
                {
                    SyncIfDirty();
                    coord = pane.ScrollTo(coord);
                }
                SetLeftCoord(coord);
            }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>
        /// The handles of the rows that have selected cells, in ascending order.
        /// </summary>
        public int[] GetSelectedRows()
        {
            List<int> result = new List<int>();
            foreach (KeyValuePair<int, HashSet<GridColumn>> pair in selection)
            {
                if (pair.Value.Count > 0)
                {
                    result.Add(pair.Key);
                }
            }
            result.Sort();
            return result.ToArray();
        }

        /// <summary>
        /// The selected cells of the row, as visible columns in display order.
        /// </summary>
        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            List<GridColumn> result = new List<GridColumn>();
            HashSet<GridColumn> cells;
            if (selection.TryGetValue(rowHandle, out cells))
            {
                foreach (GridColumn column in GetVisibleColumns())
                {
                    if (cells.Contains(column))
                    {
                        result.Add(column);
                    }
                }
            }
            return result.ToArray();
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            HashSet<GridColumn> cells;
            return column != null && selection.TryGetValue(rowHandle, out cells) && cells.Contains(column);
        }

        /// <summary>
        /// Adds the cell to the selection (multi-select views only).
        /// </summary>
        public void SelectCell(int rowHandle, GridColumn column)
        {
            if (!OptionsSelection.MultiSelect || GetRowView(rowHandle) == null || column == null || column.View != this)
            {
                return;
            }
            AddSelected(rowHandle, column);
            if (pane != null)
            {
                ShowSelection();
            }
        }

        public void ClearSelection()
        {
            selection.Clear();
            if (pane != null)
            {
                ShowSelection();
            }
        }

        public override void Focus()
        {
            SetFocused();
            if (pane != null && pane.Grid.CanFocus)
            {
                pane.Grid.Focus();
            }
        }

        /// <summary>
        /// Where the point (in the grid control's client coordinates) falls.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (pane == null || gridControl == null || !pane.Grid.IsHandleCreated)
            {
                return info;
            }
            SyncIfDirty();
            Point offset = pane.GridOffset(gridControl);
            DataGridView.HitTestInfo hit = pane.Grid.HitTest(pt.X - offset.X, pt.Y - offset.Y);
            if (hit.RowIndex >= 0 && hit.RowIndex < DataRowCount)
            {
                info.RowHandle = hit.RowIndex;
                info.InRow = true;
                if (hit.Type == DataGridViewHitTestType.Cell && hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count)
                {
                    info.InRowCell = true;
                    info.Column = shown[hit.ColumnIndex];
                }
            }
            return info;
        }

        /// <summary>
        /// Raises CustomDrawCell for the cell as painting does and returns the arguments the
        /// handlers left (a test hook).
        /// </summary>
        public RowCellCustomDrawEventArgs RaiseCustomDrawCell(int rowHandle, GridColumn column)
        {
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), GetRowCellDisplayText(rowHandle, column));
            if (CustomDrawCell != null)
            {
                CustomDrawCell(this, e);
            }
            return e;
        }

        internal ViewPane Pane
        {
            get
            {
                if (pane == null)
                {
                    pane = new ViewPane(this);
                }
                return pane;
            }
        }

        internal void Bind(DataView view)
        {
            if (rows != null)
            {
                rows.ListChanged -= OnListChanged;
            }
            if ((rows == null ? null : rows.Table) != (view == null ? null : view.Table))
            {
                columnsDirty = true;
            }
            rows = view;
            if (rows != null)
            {
                rows.ListChanged += OnListChanged;
            }
            selection.Clear();
            focusedRow = 0;
            rowsDirty = true;
            ComputeSummaries();
            RequestSync();
        }

        // May come from a worker thread filling a bound table: only flags are set here.
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    columnsDirty = true;
                    break;
                case ListChangedType.ItemChanged:
                    break;
                default:
                    levelsDirty = true;
                    break;
            }
            rowsDirty = true;
            summariesDirty = true;
            RequestSync();
        }

        internal override void OnColumnsChanged()
        {
            columnsDirty = true;
            RequestSync();
        }

        internal void OnRowsChanged()
        {
            rowsDirty = true;
            RequestSync();
        }

        internal void OnSummariesChanged()
        {
            summariesDirty = true;
            RequestSync();
        }

        internal override void OnFocusedRowChanged(bool fromCode)
        {
            if (fromCode && pane != null && pane.Grid.IsHandleCreated && !columnsDirty && !rowsDirty)
            {
                syncing = true;
                try
                {
                    ShowFocusedRow();
                }
                finally
                {
                    syncing = false;
                }
                ShowSelection();
            }
            if (gridControl != null && gridControl.MainView == this)
            {
                gridControl.BindLevels();
            }
        }

        internal override void OnFocusChanged()
        {
            if (pane != null)
            {
                pane.Grid.Invalidate();
            }
        }

        internal void EnsureSummaries()
        {
            if (summariesDirty)
            {
                ComputeSummaries();
            }
        }

        /// <summary>
        /// Works out every footer summary item: for a Custom item CustomSummaryCalculate gets Start,
        /// then Calculate for each data row, then Finalize, and TotalValue becomes the value.
        /// </summary>
        private void ComputeSummaries()
        {
            summariesDirty = false;
            foreach (GridColumn column in Columns)
            {
                foreach (GridColumnSummaryItem item in column.Summary)
                {
                    bool compute = OptionsView.ShowFooter && rows != null && item.SummaryType == SummaryItemType.Custom;
                    item.SetValue(compute ? CalculateCustom(item, column) : null);
                }
            }
            if (pane != null)
            {
                pane.InvalidateStrips();
            }
        }

        private object CalculateCustom(GridSummaryItem item, GridColumn column)
        {
            string fieldName = item.FieldName.Length > 0 ? item.FieldName : column.FieldName;
            CustomSummaryEventArgs e = new CustomSummaryEventArgs(item);
            e.RowHandle = GridControl.InvalidRowHandle;
            e.SummaryProcess = CustomSummaryProcess.Start;
            RaiseCustomSummary(e);
            e.SummaryProcess = CustomSummaryProcess.Calculate;
            for (int row = 0; row < DataRowCount; row++)
            {
                e.RowHandle = row;
                e.FieldValue = GetRowCellValue(row, fieldName);
                RaiseCustomSummary(e);
            }
            e.RowHandle = GridControl.InvalidRowHandle;
            e.FieldValue = null;
            e.SummaryProcess = CustomSummaryProcess.Finalize;
            RaiseCustomSummary(e);
            return e.TotalValue;
        }

        private void RaiseCustomSummary(CustomSummaryEventArgs e)
        {
            if (CustomSummaryCalculate != null)
            {
                CustomSummaryCalculate(this, e);
            }
        }

        private void AddSelected(int rowHandle, GridColumn column)
        {
            HashSet<GridColumn> cells;
            if (!selection.TryGetValue(rowHandle, out cells))
            {
                cells = new HashSet<GridColumn>();
                selection.Add(rowHandle, cells);
            }
            cells.Add(column);
        }

        private void SetLeftCoord(int coord)
        {
            if (coord == leftCoord)
            {
                return;
            }
            leftCoord = coord;
            if (pane != null)
            {
                pane.InvalidateStrips();
            }
            if (LeftCoordChanged != null)
            {
                LeftCoordChanged(this, EventArgs.Empty);
            }
        }

        private void RequestSync()
        {
            if (pane == null || syncPending || !pane.IsHandleCreated)
            {
                return;
            }
            syncPending = true;
            pane.BeginInvoke(new MethodInvoker(Sync));
        }

        private void SyncIfDirty()
        {
            if ((columnsDirty || rowsDirty) && pane != null && pane.IsHandleCreated)
            {
                Sync();
            }
        }

        /// <summary>
        /// Brings the inner control up to date: its columns, row count, focused cell, selection and
        /// scroll offset; then the footer values and, for a main view, the level views.
        /// </summary>
        internal void Sync()
        {
            syncPending = false;
            if (pane == null)
            {
                return;
            }
            DataGridView grid = pane.Grid;
            syncing = true;
            try
            {
                if (columnsDirty)
                {
                    columnsDirty = false;
                    rowsDirty = true;
                    shown = GetVisibleColumns();
                    grid.RowCount = 0;
                    grid.Columns.Clear();
                    DataGridViewColumn[] columns = new DataGridViewColumn[shown.Count];
                    for (int i = 0; i < shown.Count; i++)
                    {
                        columns[i] = new DataGridViewTextBoxColumn();
                        columns[i].HeaderText = shown[i].HeaderText;
                        columns[i].Width = shown[i].Width;
                        // A header click never sorts here, whereas a DevExpress view sorts by the
                        // clicked column unless sorting is turned off in its options.
                        columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        if (IsNumeric(shown[i]))
                        {
                            columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                    grid.Columns.AddRange(columns);
                }
                if (rowsDirty)
                {
                    rowsDirty = false;
                    grid.MultiSelect = OptionsSelection.MultiSelect;
                    grid.RowCount = shown.Count > 0 ? DataRowCount : 0;
                    ShowFocusedRow();
                }
            }
            finally
            {
                syncing = false;
            }
            ShowSelection();
            EnsureSummaries();
            leftCoord = pane.ScrollTo(leftCoord);
            pane.UpdateStrips();
            grid.Invalidate();
            if (levelsDirty)
            {
                levelsDirty = false;
                if (gridControl != null && gridControl.MainView == this)
                {
                    gridControl.BindLevels();
                }
            }
        }

        private bool IsNumeric(GridColumn column)
        {
            if (rows == null || !rows.Table.Columns.Contains(column.FieldName))
            {
                return false;
            }
            Type type = rows.Table.Columns[column.FieldName].DataType;
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)
                || type == typeof(decimal) || type == typeof(double) || type == typeof(float);
        }

        private void ShowFocusedRow()
        {
            DataGridView grid = pane.Grid;
            int row = FocusedRowHandle;
            if (row >= 0 && row < grid.RowCount && grid.ColumnCount > 0)
            {
                int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
                grid.CurrentCell = grid[column, row];
            }
        }

        /// <summary>
        /// Mirrors the selection kept here onto the inner control.
        /// </summary>
        private void ShowSelection()
        {
            DataGridView grid = pane.Grid;
            if (columnsDirty || rowsDirty)
            {
                return;
            }
            syncing = true;
            try
            {
                grid.ClearSelection();
                foreach (KeyValuePair<int, HashSet<GridColumn>> pair in selection)
                {
                    foreach (GridColumn column in pair.Value)
                    {
                        int index = shown.IndexOf(column);
                        if (index >= 0 && pair.Key < grid.RowCount)
                        {
                            grid[index, pair.Key].Selected = true;
                        }
                    }
                }
            }
            finally
            {
                syncing = false;
            }
            grid.Invalidate();
        }

        internal void OnGridSelectionChanged()
        {
            if (syncing)
            {
                return;
            }
            selection.Clear();
            foreach (DataGridViewCell cell in pane.Grid.SelectedCells)
            {
                if (cell.RowIndex >= 0 && cell.ColumnIndex >= 0 && cell.ColumnIndex < shown.Count)
                {
                    AddSelected(cell.RowIndex, shown[cell.ColumnIndex]);
                }
            }
            pane.Grid.Invalidate();
        }

        internal void OnGridCurrentCellChanged()
        {
            DataGridViewCell cell = pane.Grid.CurrentCell;
            if (syncing || cell == null || cell.RowIndex == FocusedRowHandle)
            {
                return;
            }
            focusedRow = cell.RowIndex;
            OnFocusedRowChanged(false);
        }

        internal void OnGridScroll(int coord)
        {
            if (!syncing)
            {
                SetLeftCoord(coord);
            }
        }

        internal void OnGridColumnWidthChanged(int index, int width)
        {
            if (!syncing && index < shown.Count)
            {
                shown[index].SetWidthFromGrid(width);
                OnGridScroll(pane.ScrollTo(leftCoord));
            }
        }

        internal void OnGridMouseDown(MouseEventArgs e)
        {
            Point offset = gridControl == null ? Point.Empty : pane.GridOffset(gridControl);
            RaiseMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + offset.X, e.Y + offset.Y, e.Delta));
        }
    }

    /// <summary>
    /// What one view shows inside the grid control: band headers, the rows, the footer and the
    /// horizontal scroll bar. The pane scrolls by moving the whole inner control to the left by
    /// its offset, which the band headers and the footer paint with too (the inner control of
    /// Mono scrolls by whole columns only).
    /// </summary>
    internal class ViewPane : Panel
    {
        private readonly GridView view;
        private readonly Panel cells = new Panel();
        private readonly Strip bands;
        private readonly Strip footer;
        private readonly HScrollBar scrollBar = new HScrollBar();
        private int offset;
        private bool placing;

        internal ViewPane(GridView view)
        {
            this.view = view;
            Grid = new InnerGrid(view);
            cells.Dock = DockStyle.Fill;
            cells.Controls.Add(Grid);
            cells.Resize += delegate { OnCellsResized(); };
            bands = new Strip(PaintBands);
            bands.Dock = DockStyle.Top;
            footer = new Strip(PaintFooter);
            footer.Dock = DockStyle.Bottom;
            footer.Visible = false;
            scrollBar.Dock = DockStyle.Bottom;
            scrollBar.Visible = false;
            scrollBar.SmallChange = 20;
            scrollBar.Scroll += delegate(object sender, ScrollEventArgs e) { view.OnGridScroll(ScrollTo(e.NewValue)); };
            Controls.Add(cells);
            Controls.Add(bands);
            Controls.Add(footer);
            Controls.Add(scrollBar);
        }

        internal InnerGrid Grid { get; private set; }

        internal void UpdateStrips()
        {
            bands.Visible = view is BandedGridView && view.shown.Count > 0;
            footer.Visible = view.OptionsView.ShowFooter;
            InvalidateStrips();
        }

        internal void InvalidateStrips()
        {
            bands.Invalidate();
            footer.Invalidate();
        }

        /// <summary>
        /// Moves the columns to the left by the offset, as far as they go, sets the scroll bar to
        /// match and returns the offset it took.
        /// </summary>
        internal int ScrollTo(int offset)
        {
            int width = 0;
            foreach (DataGridViewColumn column in Grid.Columns)
            {
                width += column.Width;
            }
            int visible = Math.Max(1, VisibleWidth());
            this.offset = Math.Max(0, Math.Min(offset, width - visible));
            placing = true;
            try
            {
                scrollBar.Maximum = Math.Max(0, width - 1);
                scrollBar.LargeChange = visible;
                scrollBar.Value = this.offset;
                scrollBar.Visible = width > visible;
                Grid.Bounds = new Rectangle(-this.offset, 0, cells.ClientSize.Width + this.offset, cells.ClientSize.Height);
            }
            finally
            {
                placing = false;
            }
            InvalidateStrips();
            return this.offset;
        }

        /// <summary>
        /// Scrolls as far as needed to show the whole column.
        /// </summary>
        internal void ShowColumn(int index)
        {
            int left = 0;
            for (int i = 0; i < index; i++)
            {
                left += Grid.Columns[i].Width;
            }
            int right = left + Grid.Columns[index].Width;
            int visible = VisibleWidth();
            if (left < offset || right > offset + visible)
            {
                view.OnGridScroll(ScrollTo(left < offset ? left : right - visible));
            }
        }

        // The width the cells are shown in: the pane less the inner control's vertical scroll bar.
        private int VisibleWidth()
        {
            VScrollBar rows = Grid.ScrollBar<VScrollBar>();
            return cells.ClientSize.Width - (rows != null && rows.Visible ? rows.Width : 0);
        }

        private void OnCellsResized()
        {
            if (Grid.IsHandleCreated && !placing)
            {
                view.OnGridScroll(ScrollTo(view.LeftCoord));
            }
        }

        /// <summary>
        /// Where the inner control sits in the grid control's client area.
        /// </summary>
        internal Point GridOffset(Control gridControl)
        {
            Point offset = Point.Empty;
            for (Control c = Grid; c != null && c != gridControl; c = c.Parent)
            {
                offset.Offset(c.Left, c.Top);
            }
            return offset;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke(new MethodInvoker(view.Sync));
        }

        private int FirstColumnX()
        {
            return -offset;
        }

        // Keeps the strips to the width the cells are shown in.
        private void ClipToColumns(Graphics g, Rectangle bounds)
        {
            g.SetClip(new Rectangle(0, 0, Math.Max(0, VisibleWidth()), bounds.Height));
        }

        // Graphics.DrawString keeps to the clip set above (TextRenderer does not under Mono), and
        // here to the text's own rectangle too: under Mono a text wider than its rectangle runs
        // over it.
        private void DrawText(Graphics g, string text, Rectangle r, StringAlignment alignment)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (Region clip = g.Clip)
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.IntersectClip(r);
                g.DrawString(text, Font, SystemBrushes.ControlText, r, format);
                g.Clip = clip;
            }
        }

        private void PaintBands(Graphics g, Rectangle bounds)
        {
            ClipToColumns(g, bounds);
            Rectangle inView = new Rectangle(0, 0, VisibleWidth(), bounds.Height);
            int x = FirstColumnX();
            int i = 0;
            int count = Math.Min(view.shown.Count, Grid.ColumnCount);
            while (i < count)
            {
                BandedGridColumn first = view.shown[i] as BandedGridColumn;
                GridBand band = first == null ? null : first.OwnerBand;
                int width = 0;
                do
                {
                    width += Grid.Columns[i].Width;
                    i++;
                }
                while (i < count && band != null && view.shown[i] is BandedGridColumn && ((BandedGridColumn)view.shown[i]).OwnerBand == band);
                Rectangle r = new Rectangle(x, 0, width - 1, bounds.Height - 1);
                g.DrawRectangle(SystemPens.ControlDark, r);
                // The caption is centred on the part of the band that is in view.
                Rectangle text = Rectangle.Intersect(r, inView);
                DrawText(g, band == null ? string.Empty : band.Caption, text, StringAlignment.Center);
                x += width;
            }
        }

        private void PaintFooter(Graphics g, Rectangle bounds)
        {
            g.DrawLine(SystemPens.ControlDark, 0, 0, bounds.Width, 0);
            ClipToColumns(g, bounds);
            int x = FirstColumnX();
            int count = Math.Min(view.shown.Count, Grid.ColumnCount);
            for (int i = 0; i < count; i++)
            {
                int width = Grid.Columns[i].Width;
                string text = string.Empty;
                foreach (GridColumnSummaryItem item in view.shown[i].Summary)
                {
                    text += (text.Length > 0 ? " " : string.Empty) + item.DisplayText;
                }
                if (text.Length > 0)
                {
                    Rectangle r = new Rectangle(x + 2, 1, width - 6, bounds.Height - 1);
                    DrawText(g, text, r, StringAlignment.Far);
                }
                x += width;
            }
        }
    }

    internal class Strip : Panel
    {
        private readonly Action<Graphics, Rectangle> paint;

        internal Strip(Action<Graphics, Rectangle> paint)
        {
            this.paint = paint;
            Height = 20;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.Control;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            paint(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>
    /// The DataGridView that paints one view and passes its events on to the view.
    /// </summary>
    internal class InnerGrid : DataGridView
    {
        private readonly GridView view;

        internal InnerGrid(GridView view)
        {
            this.view = view;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            // Columns cannot be dragged to a new place here, whereas a DevExpress view lets the
            // user move columns by their headers by default.
            AllowUserToOrderColumns = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            // No row indicator is drawn here, whereas DevExpress shows an indicator column left of
            // the rows by default (OptionsView.ShowIndicator).
            RowHeadersVisible = false;
            ScrollBars = ScrollBars.Vertical;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            RowTemplate.Height = 20;
            DoubleBuffered = true;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < view.shown.Count)
            {
                e.Value = view.GetRowCellDisplayText(e.RowIndex, view.shown[e.ColumnIndex]);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= view.shown.Count || e.RowIndex >= view.DataRowCount)
            {
                return;
            }
            RowCellCustomDrawEventArgs draw = view.RaiseCustomDrawCell(e.RowIndex, view.shown[e.ColumnIndex]);
            e.Value = draw.DisplayText;
            e.FormattingApplied = true;
            if (draw.Appearance.BackColor != Color.Empty)
            {
                e.CellStyle.BackColor = draw.Appearance.BackColor;
                e.CellStyle.SelectionBackColor = draw.Appearance.BackColor;
            }
            if (draw.Appearance.ForeColor != Color.Empty)
            {
                e.CellStyle.ForeColor = draw.Appearance.ForeColor;
                e.CellStyle.SelectionForeColor = draw.Appearance.ForeColor;
            }
        }

        // The view's handlers come first; one that sets Handled stops the grid's own handling.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            view.RaiseKeyDown(e);
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            view.OnGridMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.SetFocused();
        }

        // Checked once the focus has settled: a click on the grid's own scroll bar hands the focus
        // back instead of counting as leaving the view.
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(AfterLostFocus));
            }
            else
            {
                view.ReleaseFocus();
            }
        }

        private void AfterLostFocus()
        {
            if (Focused)
            {
                return;
            }
            if (ContainsFocus)
            {
                Focus();
                return;
            }
            view.ReleaseFocus();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            view.OnGridSelectionChanged();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            view.OnGridCurrentCellChanged();
            if (!view.syncing && CurrentCell != null)
            {
                view.Pane.ShowColumn(CurrentCell.ColumnIndex);
            }
        }

        // The pane does the horizontal scrolling: when Mono's DataGridView scrolls its columns by
        // itself (to a clicked or keyed cell), its own scroll bar goes back to 0 and a resize
        // brings its first column back.
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll && e.NewValue != 0)
            {
                ScrollBar<HScrollBar>().Value = 0;
                OnResize(EventArgs.Empty);
            }
        }

        // Mono's DataGridView keeps its scroll bars among its child controls.
        internal T ScrollBar<T>() where T : ScrollBar
        {
            foreach (Control control in Controls)
            {
                if (control is T)
                {
                    return (T)control;
                }
            }
            return null;
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            view.OnGridColumnWidthChanged(e.Column.Index, e.Column.Width);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>
    /// Shows the visible columns band by band, in band order. A column without an OwnerBand, or
    /// under a hidden band, is not shown.
    /// </summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public GridBandCollection Bands { get; private set; }

        internal override List<GridColumn> GetVisibleColumns()
        {
            List<GridColumn> result = new List<GridColumn>();
            foreach (GridBand band in Bands)
            {
                if (!band.Visible)
                {
                    continue;
                }
                foreach (GridColumn column in visibleOrder)
                {
                    BandedGridColumn banded = column as BandedGridColumn;
                    if (banded != null && banded.OwnerBand == band)
                    {
                        result.Add(column);
                    }
                }
            }
            return result;
        }
    }

    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;

        public GridBand OwnerBand
        {
            get { return ownerBand; }
            set
            {
                if (ownerBand == value)
                {
                    return;
                }
                if (ownerBand != null)
                {
                    ownerBand.Columns.list.Remove(this);
                    ownerBand.Changed();
                }
                ownerBand = value;
                if (value != null)
                {
                    value.Columns.list.Add(this);
                    value.Changed();
                }
                Changed();
            }
        }
    }

    public class GridBand
    {
        internal BandedGridView view;
        private string caption = string.Empty;
        private bool visible = true;

        public GridBand()
        {
            Name = string.Empty;
            Columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; }
        /// <summary>
        /// Kept but not used: a band is drawn as wide as its columns, while in DevExpress setting a
        /// band's Width resizes its columns to fit.
        /// </summary>
        public int Width { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        public GridBandColumnCollection Columns { get; private set; }

        public BandedGridView View
        {
            get { return view; }
        }

        internal void Changed()
        {
            if (view != null)
            {
                view.OnColumnsChanged();
            }
        }
    }

    public class GridBandCollection : ItemList<GridBand>
    {
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        public void Add(GridBand band)
        {
            band.view = view;
            list.Add(band);
            view.OnColumnsChanged();
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
            {
                Add(band);
            }
        }

    }

    public class GridBandColumnCollection : ItemList<BandedGridColumn>
    {
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// Places the column under this band (sets its OwnerBand).
        /// </summary>
        public void Add(BandedGridColumn column)
        {
            column.OwnerBand = band;
        }

    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespacePlaceholder
    {
    }
}
