// Stand-in for the ERP host's plug-in SDK, written for this project:
// the base form of a plug-in screen and the host services it calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace PluginInterface
{
    public class FormPlugin : Form
    {
        // Values that count as empty: null and DBNull.Value.
        public static readonly ReadOnlyCollection<object> NULL =
            new ReadOnlyCollection<object>(new object[] { null, DBNull.Value });

        public static int UserID;

        // Every message box of the stand-in goes through here; tests replace it.
        public static Func<string, MessageBoxButtons, DialogResult> ShowMessage =
            (text, buttons) => MessageBox.Show(text, "Host", buttons);

        private static FLoadingForm loadingForm;
        private static string loadingError;

        public bool is_can_see_cost;
        public bool isEditable;
        public bool isDeletable;
        public bool isPrintable;

        public FormPlugin()
        {
            DBRes = new DBResource(this);
        }

        public SqlConnection Conn { get; set; }

        public DBResource DBRes { get; private set; }

        // Sets the permission flags from DefaultSettings.Permissions.
        public void SetPermissionVars()
        {
            List<string> rights = new List<string>();
            foreach (string right in (DefaultSettings.Permissions ?? string.Empty).Split(','))
            {
                rights.Add(right.Trim().ToLowerInvariant());
            }
            is_can_see_cost = rights.Contains("cost");
            isEditable = rights.Contains("edit");
            isDeletable = rights.Contains("delete");
            isPrintable = rights.Contains("print");
        }

        // Runs process on this thread behind a loading form; then action, unless an error was set.
        public static void ShowLoading(FLoadingForm.TheProcess process, FLoadingForm.TheActionIfSucceed action = null)
        {
            loadingError = null;
            loadingForm = new FLoadingForm();
            loadingForm.Show();
            loadingForm.Refresh();
            try
            {
                process();
            }
            catch (Exception ex)
            {
                AddLoadingError(ex.Message);
            }
            finally
            {
                loadingForm.Close();
                loadingForm.Dispose();
                loadingForm = null;
            }

            string error = loadingError;
            loadingError = null;
            if (error == null)
            {
                if (action != null)
                {
                    action();
                }
            }
            else
            {
                ShowMessage(error, MessageBoxButtons.OK);
            }
        }

        // Inside ShowLoading the message is kept and shown at its end; otherwise it is shown now.
        public static void SetOrShowErrMsg(string message)
        {
            if (loadingForm != null)
            {
                AddLoadingError(message);
            }
            else
            {
                ShowMessage(message, MessageBoxButtons.OK);
            }
        }

        public static void SetProcessMsg(string message)
        {
            if (loadingForm != null)
            {
                loadingForm.SetMessage(message);
            }
        }

        // Writes the visible columns and rows of the grid's main view to <ExportFolder>/<name>.xls
        // as an Excel 2003 XML workbook.
        public static void ToExcel(string name, GridControl grid)
        {
            GridView view = grid.MainView as GridView;
            if (view == null)
            {
                return;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            string path = Path.Combine(DefaultSettings.ExportFolder, name + ".xls");
            const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter w = XmlWriter.Create(path, settings))
                {
                    w.WriteStartDocument();
                    w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                    w.WriteStartElement("Workbook", ns);
                    w.WriteAttributeString("xmlns", "ss", null, ns);
                    w.WriteStartElement("Worksheet", ns);
                    w.WriteAttributeString("Name", ns, "Sheet1");
                    w.WriteStartElement("Table", ns);
                    List<string> captions = new List<string>();
                    foreach (GridColumn col in view.VisibleColumns)
                    {
                        captions.Add(col.Caption);
                    }
                    WriteRow(w, ns, captions);
                    for (int row = 0; row < view.DataRowCount; row++)
                    {
                        List<string> cells = new List<string>();
                        foreach (GridColumn col in view.VisibleColumns)
                        {
                            cells.Add(view.GetRowCellDisplayText(row, col));
                        }
                        WriteRow(w, ns, cells);
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                SetOrShowErrMsg(ex.Message);
                return;
            }
            if (loadingForm == null)
            {
                ShowMessage("Saved " + path, MessageBoxButtons.OK);
            }
        }

        // Opens a print preview of the title and the visible columns and rows of the grid's main view.
        public static void ShowPrint(GridControl grid, string title, PaperKind paperKind = PaperKind.A4)
        {
            GridView view = grid.MainView as GridView;
            if (view == null)
            {
                return;
            }
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = title;
            PaperSize paper = FindPaperSize(doc.PrinterSettings, paperKind);
            if (!doc.PrinterSettings.IsValid)
            {
                // Mono's print preview needs an installed printer: show the pages as images instead.
                doc.Dispose();
                ShowPages(paper, view, title);
                return;
            }
            doc.DefaultPageSettings.PaperSize = paper;
            int nextRow = 0;
            doc.BeginPrint += delegate { nextRow = 0; };
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                nextRow = PrintPage(e, view, title, nextRow);
            };
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.Document = doc;
            dialog.FormClosed += delegate { doc.Dispose(); dialog.Dispose(); };
            dialog.Show();
        }

        // A stand-in for the host opening another screen: asks the user and returns true on Yes.
        public bool OpenExtForm(string formName, string key)
        {
            return ShowMessage("The host would open screen " + formName + " for " + key + ". Open it?",
                MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        // Draws every page into a bitmap and shows them in a plain window.
        private static void ShowPages(PaperSize paper, GridView view, string title)
        {
            // One inch margins, as a PrintDocument has by default.
            Rectangle pageBounds = new Rectangle(0, 0, paper.Width, paper.Height);
            Rectangle marginBounds = new Rectangle(100, 100, paper.Width - 200, paper.Height - 200);
            Form form = new Form();
            form.Text = title;
            form.Size = new Size(900, 700);
            FlowLayoutPanel pages = new FlowLayoutPanel();
            pages.Dock = DockStyle.Fill;
            pages.AutoScroll = true;
            pages.FlowDirection = FlowDirection.TopDown;
            pages.WrapContents = false;
            pages.BackColor = Color.Gray;
            form.Controls.Add(pages);
            int row = 0;
            bool more = true;
            while (more)
            {
                Bitmap bitmap = new Bitmap(pageBounds.Width, pageBounds.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, marginBounds, pageBounds, null);
                    row = PrintPage(e, view, title, row);
                    more = e.HasMorePages;
                }
                PictureBox picture = new PictureBox();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                picture.Image = bitmap;
                pages.Controls.Add(picture);
            }
            form.FormClosed += delegate
            {
                foreach (PictureBox picture in pages.Controls)
                {
                    picture.Image.Dispose();
                }
                form.Dispose();
            };
            form.Show();
        }

        // The printer's paper of that kind; without a printer (or such paper) a paper of the
        // kind's size in hundredths of an inch, A4 when the kind is not one of the few known here.
        private static PaperSize FindPaperSize(PrinterSettings printer, PaperKind kind)
        {
            if (printer.IsValid)
            {
                foreach (PaperSize size in printer.PaperSizes)
                {
                    if (size.Kind == kind)
                    {
                        return size;
                    }
                }
            }
            switch (kind)
            {
                case PaperKind.A3:
                    return new PaperSize("A3", 1169, 1654);
                case PaperKind.Letter:
                    return new PaperSize("Letter", 850, 1100);
                case PaperKind.Legal:
                    return new PaperSize("Legal", 850, 1400);
                default:
                    return new PaperSize("A4", 827, 1169);
            }
        }

        private static void AddLoadingError(string message)
        {
            loadingError = loadingError == null ? message : loadingError + Environment.NewLine + message;
        }

        private static void WriteRow(XmlWriter w, string ns, List<string> cells)
        {
            w.WriteStartElement("Row", ns);
            foreach (string text in cells)
            {
                w.WriteStartElement("Cell", ns);
                w.WriteStartElement("Data", ns);
                w.WriteAttributeString("Type", ns, "String");
                w.WriteString(text ?? string.Empty);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        // Draws one page from row firstRow on and returns the row the next page starts with.
        private static int PrintPage(PrintPageEventArgs e, GridView view, string title, int firstRow)
        {
            Rectangle area = e.MarginBounds;
            List<GridColumn> columns = new List<GridColumn>(view.VisibleColumns);
            float colWidth = columns.Count == 0 ? area.Width : (float)area.Width / columns.Count;
            float y = area.Top;
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            using (Font headFont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(e.Graphics) + 6;
                float lineHeight = font.GetHeight(e.Graphics) + 2;
                for (int i = 0; i < columns.Count; i++)
                {
                    RectangleF cell = new RectangleF(area.Left + i * colWidth, y, colWidth, lineHeight);
                    e.Graphics.DrawString(columns[i].Caption, headFont, Brushes.Black, cell, format);
                }
                y += lineHeight;
                e.Graphics.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                y += 2;
                int row = firstRow;
                while (row < view.DataRowCount && y + lineHeight <= area.Bottom)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        RectangleF cell = new RectangleF(area.Left + i * colWidth, y, colWidth, lineHeight);
                        e.Graphics.DrawString(view.GetRowCellDisplayText(row, columns[i]), font, Brushes.Black, cell, format);
                    }
                    y += lineHeight;
                    row++;
                }
                e.HasMorePages = row < view.DataRowCount;
                return row;
            }
        }
    }
}
