// Stand-in for the DevExpress XtraEditors controls (buttons, labels, panels, look-up, date,
// combo and check editors and their Properties), written for this project on plain Windows Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// Raised before EditValue changes; Cancel keeps the old value.
    /// </summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
        }

        public void Add(object item)
        {
            items.Add(item);
        }

        public void AddRange(object[] items)
        {
            this.items.AddRange(items);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit
    {
    }

    /// <summary>
    /// The rows of DataSource (a DataTable) offered by a LookUpEdit: DisplayMember is shown,
    /// ValueMember becomes the EditValue.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        internal Action changed;
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Changed();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? string.Empty;
                Changed();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? string.Empty;
                Changed();
            }
        }

        private void Changed()
        {
            if (changed != null)
            {
                changed();
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private readonly ComboBox box;

        internal RepositoryItemComboBox(ComboBox box)
        {
            this.box = box;
            Items = new ComboBoxItemCollection(box.Items);
        }

        public ComboBoxItemCollection Items { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return box.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set { box.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }

    public class RepositoryItemCheckEdit
    {
        private readonly Control owner;

        internal RepositoryItemCheckEdit(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The text beside the box; the same as the editor's Text.
        /// </summary>
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>
    /// A button with an arrow part at its right edge: the main part raises Click, the arrow shows
    /// DropDownControl.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private bool pressedOnArrow;

        public DropDownButton()
        {
            Padding = new Padding(0, 0, ArrowWidth, 0);
        }

        public PopupMenu DropDownControl { get; set; }

        public void ShowDropDown()
        {
            if (DropDownControl != null)
            {
                DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedOnArrow = e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (pressedOnArrow)
            {
                pressedOnArrow = false;
                ShowDropDown();
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            int cx = x + ArrowWidth / 2;
            int cy = Height / 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
        }
    }

    public class LabelControl : Label
    {
    }

    public class PanelControl : Panel
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }
    }

    /// <summary>
    /// EditValue with EditValueChanging (cancellable, before) and EditValueChanged (after), raised
    /// for changes made by the user and by code alike.
    /// </summary>
    public class BaseEdit : Control
    {
        private object editValue;

        public BaseEdit()
        {
            // The inner control takes the focus, not this container.
            SetStyle(ControlStyles.Selectable, false);
        }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                object newValue = NormalizeValue(value);
                if (Equals(editValue, newValue))
                {
                    return;
                }
                ChangingEventArgs e = new ChangingEventArgs(editValue, newValue);
                if (EditValueChanging != null)
                {
                    EditValueChanging(this, e);
                }
                if (!e.Cancel)
                {
                    editValue = NormalizeValue(e.NewValue);
                }
                ShowValue();
                if (!e.Cancel && EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        internal virtual object NormalizeValue(object value)
        {
            return value;
        }

        internal virtual void ShowValue()
        {
        }
    }

    /// <summary>
    /// A date box (yyyy-MM-dd) with a calendar drop-down. EditValue is a DateTime or null.
    /// </summary>
    public class DateEdit : BaseEdit
    {
        /// <summary>
        /// The format is fixed here for both showing and typing; DevExpress's DateEdit by default
        /// shows dates in the current culture's short date pattern, which its Properties can
        /// change.
        /// </summary>
        private const string Format = "yyyy-MM-dd";
        private readonly TextBox box = new TextBox();
        private readonly Button arrow = new Button();

        public DateEdit()
        {
            box.Dock = DockStyle.Fill;
            box.Leave += delegate { Commit(); };
            box.KeyDown += OnBoxKeyDown;
            arrow.Dock = DockStyle.Right;
            arrow.Width = 18;
            arrow.TabStop = false;
            arrow.Paint += OnArrowPaint;
            arrow.Click += delegate { ShowCalendar(); };
            Controls.Add(box);
            Controls.Add(arrow);
            BackColor = SystemColors.Window;
            Size = new Size(100, box.PreferredHeight);
        }

        /// <summary>
        /// EditValue as a date; DateTime.MinValue when it is null.
        /// </summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public int SelectionStart
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return box.SelectionLength; }
            set { box.SelectionLength = value; }
        }

        public override string Text
        {
            get { return box.Text; }
            set
            {
                box.Text = value;
                Commit();
            }
        }

        internal override object NormalizeValue(object value)
        {
            if (value == null || value is DBNull || value is DateTime)
            {
                return value is DBNull ? null : value;
            }
            return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
        }

        internal override void ShowValue()
        {
            box.Text = EditValue is DateTime ? ((DateTime)EditValue).ToString(Format, CultureInfo.InvariantCulture) : string.Empty;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            box.BackColor = BackColor;
        }

        // Control.Select() lands here: the focus goes to the text box.
        protected override void Select(bool directed, bool forward)
        {
            box.Select();
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
            }
            else if (e.KeyCode == Keys.Down && e.Alt)
            {
                ShowCalendar();
            }
        }

        // Takes the typed text: a date sets EditValue, an empty box clears it, anything else is undone.
        private void Commit()
        {
            string text = box.Text.Trim();
            DateTime date;
            if (text.Length == 0)
            {
                EditValue = null;
            }
            else if (DateTime.TryParseExact(text, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                if (!(EditValue is DateTime) || ((DateTime)EditValue).Date != date)
                {
                    EditValue = date;
                }
            }
            ShowValue();
        }

        private void ShowCalendar()
        {
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            if (EditValue is DateTime)
            {
                calendar.SetDate((DateTime)EditValue);
            }
            ToolStripControlHost host = new ToolStripControlHost(calendar);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            ToolStripDropDown drop = new ToolStripDropDown();
            drop.Padding = Padding.Empty;
            drop.Items.Add(host);
            calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
            {
                drop.Close();
                EditValue = e.Start.Date;
            };
            drop.Closed += delegate { drop.Dispose(); };
            drop.Show(this, new Point(0, Height));
        }

        private void OnArrowPaint(object sender, PaintEventArgs e)
        {
            int cx = arrow.Width / 2;
            int cy = arrow.Height / 2;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
        }
    }

    /// <summary>
    /// A drop-down list over the rows of Properties.DataSource showing DisplayMember. EditValue is
    /// the ValueMember value of the chosen row; a value that matches no row shows no text.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox box = new ComboBox();
        private readonly ArrayList values = new ArrayList();
        private bool filling;

        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit();
            Properties.changed = FillList;
            // The list holds display texts only, whereas DevExpress's LookUpEdit drops down a
            // table with one column for each entry of Properties.Columns.
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Dock = DockStyle.Fill;
            box.SelectedIndexChanged += OnBoxSelectedIndexChanged;
            Controls.Add(box);
            Size = new Size(150, box.PreferredHeight);
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }

        /// <summary>
        /// The display text of the selected row.
        /// </summary>
        public override string Text
        {
            get { return box.SelectedIndex >= 0 ? (string)box.Items[box.SelectedIndex] : string.Empty; }
            set
            {
                int index = box.Items.IndexOf(value ?? string.Empty);
                if (index >= 0)
                {
                    EditValue = values[index];
                }
            }
        }

        internal override void ShowValue()
        {
            // A null EditValue matches no row and leaves the box empty here, whereas DevExpress's
            // LookUpEdit shows Properties.NullText for it.
            int index = -1;
            for (int i = 0; i < values.Count && index < 0; i++)
            {
                if (SameValue(values[i], EditValue))
                {
                    index = i;
                }
            }
            filling = true;
            box.SelectedIndex = index;
            filling = false;
        }

        private static bool SameValue(object a, object b)
        {
            if (a == null || b == null || a is DBNull || b is DBNull)
            {
                return false;
            }
            return Equals(a, b) || Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        private void FillList()
        {
            filling = true;
            box.Items.Clear();
            values.Clear();
            // Only a DataTable or DataView fills the list; any other source, such as a List or a
            // BindingSource, leaves it empty, while DevExpress's LookUpEdit takes any list source.
            DataTable table = Properties.DataSource as DataTable;
            DataView rows = table != null ? table.DefaultView : Properties.DataSource as DataView;
            if (rows != null)
            {
                foreach (DataRowView row in rows)
                {
                    object value = Field(row, Properties.ValueMember);
                    object display = Field(row, Properties.DisplayMember) ?? value;
                    values.Add(value);
                    box.Items.Add(Convert.ToString(display, CultureInfo.CurrentCulture));
                }
            }
            filling = false;
            ShowValue();
        }

        private static object Field(DataRowView row, string name)
        {
            return name.Length > 0 && row.Row.Table.Columns.Contains(name) ? row[name] : null;
        }

        private void OnBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!filling && box.SelectedIndex >= 0)
            {
                EditValue = values[box.SelectedIndex];
            }
        }
    }

    /// <summary>
    /// Unlike DevExpress's ComboBoxEdit, this one has no EditValue, EditValueChanging or
    /// EditValueChanged, so the choice is read and set only through Text and SelectedIndex.
    /// </summary>
    public class ComboBoxEdit : Control
    {
        private readonly ComboBox box = new ComboBox();

        public ComboBoxEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            Properties = new RepositoryItemComboBox(box);
            box.Dock = DockStyle.Fill;
            box.SelectedIndexChanged += delegate
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            };
            Controls.Add(box);
            Size = new Size(100, box.PreferredHeight);
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemComboBox Properties { get; private set; }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value; }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }
    }

    /// <summary>
    /// Unlike DevExpress's CheckEdit, this one has no EditValue or EditValueChanged, so the state
    /// is read and set only through Checked and CheckedChanged.
    /// </summary>
    public class CheckEdit : Control
    {
        private readonly CheckBox box = new CheckBox();

        public CheckEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            Properties = new RepositoryItemCheckEdit(this);
            box.Dock = DockStyle.Fill;
            box.CheckedChanged += delegate
            {
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            };
            Controls.Add(box);
            Size = new Size(100, 20);
        }

        public event EventHandler CheckedChanged;

        public RepositoryItemCheckEdit Properties { get; private set; }

        public bool Checked
        {
            get { return box.Checked; }
            set { box.Checked = value; }
        }

        public override string Text
        {
            get { return box.Text; }
            set
            {
                box.Text = value;
                base.Text = value;
            }
        }
    }
}
