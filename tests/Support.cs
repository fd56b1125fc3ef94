// Test support: one UI thread for every test, the stand-in database, and the screen opened as
// the host opens it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PluginInterface;

namespace Sto_Product_Report.Tests
{
    /// <summary>
    /// Runs test bodies one after another on a single STA thread, so all WinForms objects live on
    /// one thread.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                {
                    throw new TimeoutException("the test body did not end within two minutes");
                }
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Lets queued messages, BeginInvokes and timers run for about ms milliseconds, or until
        // done holds.
        public static void Pump(int ms = 50, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end && (done == null || !done()));
        }
    }

    /// <summary>
    /// The stand-in database (its address comes from with-db.sh), cleared and filled by each test.
    /// </summary>
    internal static class Db
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("ConnectionString");

        public static void Exec(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        // Two companies of user 1 (10 without and 20 with request dates), two warehouses, two
        // PMNAME captions, two items, two documents of company 10 dated today (100: near expiry,
        // 101: expired) with three lines.
        public static void Seed()
        {
            foreach (string table in new[] { "STOCK_DOC_LINE", "STOCK_DOC", "STOCK_ITEM", "PMNAME", "WAREHOUSE", "USER_COMPANY" })
            {
                Exec("DELETE FROM " + table);
            }
            Exec("INSERT INTO USER_COMPANY VALUES (1, 10, 'Main Co', 1, false, NULL), (1, 20, 'Second Co', 2, true, NULL)");
            Exec("INSERT INTO WAREHOUSE VALUES (1, 'Central'), (2, 'North')");
            Exec("INSERT INTO PMNAME VALUES ('P1', 'Colour', 'c'), ('P2', 'Size', 's')");
            Exec("INSERT INTO STOCK_ITEM VALUES (1, 'A-1', 'Item one', 'BrandX', 'G1', 1), (2, 'B-2', 'Item two', 'BrandY', 'G2', 1)");
            Exec("INSERT INTO STOCK_DOC (StockID, stoic_id, company_id, mov_date, FormName, BarCode, MAT_REF, sto_qty, sto_qtywip, stoPURCH, ZFCNT, ZFCNT2, ZFCNT3, ZFCNT4, OKQNT, OUTQNT, ZCRATIO, USERQNT2, dpr_date)"
                + " VALUES (100, 1, 10, @p0, 'FStock', 'BC100', 'M1', 5, -1, 3, 10, 5, 8, 2, 100, 90, 4, 1, @p1),"
                + " (101, 2, 10, @p0, 'FStock', 'BC101', 'M2', -2, 2, -1, 30, 6, 2, 3, 300, 240, 6, 3, @p2)",
                DateTime.Today, DateTime.Today.AddDays(10), DateTime.Today.AddDays(-1));
            Exec("INSERT INTO STOCK_DOC_LINE (dtl_id, StockID, FormName, BarCode, MAT_REF, sto_qty, ZCRATIO, USERQNT2)"
                + " VALUES (1, 100, 'FLine', 'L1', 'M1', 2, 2, 1), (2, 100, 'FLine', 'L2', 'M1', 3, 3, 3), (3, 101, 'FLine', 'L3', 'M2', -2, 5, 2)");
        }

        // One more document with BarCode "BC" + id and no lines.
        public static void AddDoc(int id, int item, int company, DateTime movDate, string formName = "FStock", double qty = 1)
        {
            Exec("INSERT INTO STOCK_DOC (StockID, stoic_id, company_id, mov_date, FormName, BarCode, sto_qty) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                id, item, company, movDate, formName, "BC" + id, qty);
        }
    }

    /// <summary>
    /// PMain opened as the host opens it, with the host's message boxes recorded and answered.
    /// </summary>
    internal sealed class Screen : IDisposable
    {
        public readonly PMain Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public readonly string ExportFolder = Path.Combine(Path.GetTempPath(), "pmain-tests-" + Guid.NewGuid().ToString("N"));
        private readonly SqlConnection conn;

        public Screen(string permissions = "cost", int warehouse = 10, bool ofDb = true)
        {
            FormPlugin.UserID = 1;
            DefaultSettings.active_warehouse_id = warehouse;
            DefaultSettings.is_OF_DB = ofDb;
            DefaultSettings.Permissions = permissions;
            Directory.CreateDirectory(ExportFolder);
            DefaultSettings.ExportFolder = ExportFolder;
            FormPlugin.ShowMessage = (text, buttons) =>
            {
                Messages.Add(text);
                return buttons == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
            };
            conn = new SqlConnection(Db.ConnectionString);
            conn.Open();
            Form = new PMain();
            Form.Conn = conn;
            Form.Show();
            Ui.Pump();
        }

        // A private field of the screen (a control, a view, a column...).
        public T Get<T>(string field)
        {
            return (T)typeof(PMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public BandedGridView View(string name)
        {
            return Get<BandedGridView>(name);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Ui.Pump();
        }

        // Brings a tab page to the front, as a click on its tab does.
        public void Tab(string page)
        {
            Get<XtraTabControl>("tabControl").SelectedTabPage = Get<XtraTabPage>(page);
            Ui.Pump();
        }

        // Calls a non-public method of a stand-in or of the screen (an event the user would raise).
        public static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    return m.Invoke(target, args);
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        // The footer values of tags 0 to 3 of the view, rounded to 4 places.
        public double?[] Footers(string view)
        {
            string[] fields = { "ZFCNT2", "ZFCNT4", "OUTQNT", "USERQNT2" };
            return Array.ConvertAll(fields, f =>
            {
                object value = View(view).Columns[f].Summary[0].SummaryValue;
                return value == null ? (double?)null : Math.Round(Convert.ToDouble(value), 4);
            });
        }

        // The back colour the screen paints the cell with, as ARGB (0 for none).
        public int Back(string view, int row, string field)
        {
            Color c = View(view).RaiseCustomDrawCell(row, View(view).Columns[field]).Appearance.BackColor;
            return c.IsEmpty ? 0 : c.ToArgb();
        }

        // Whether one cost column of each view that the view option handles is visible.
        public bool[] CostColumns()
        {
            string[] cells = { "mainView:cost_fin_pcs", "mainDetailView:MKT_CST", "detailView:Cost_Fin_nocm", "claimView:FC_MKT_CST", "claimDetailView:DAILY_Cost_DZ", "ledgerView:cost_fin_pr", "ledgerDetailView:MKT_CST_CM", "stockView:DAILY_Cost_ST", "stockDetailView:cost_fin_sq", "permissionView:MKT_CST_SQF" };
            return Array.ConvertAll(cells, cell => View(cell.Split(':')[0]).Columns[cell.Split(':')[1]].Visible);
        }

        // The rows of the view as "a:b:c" texts of the fields.
        public string[] Rows(string view, params string[] fields)
        {
            BandedGridView v = View(view);
            return Enumerable.Range(0, v.DataRowCount)
                .Select(r => string.Join(":", fields.Select(f => Convert.ToString(v.GetRowCellValue(r, f)))))
                .ToArray();
        }

        // A left double click on the first cell of the row of the grid's main view.
        public void DoubleClick(string grid, int row)
        {
            DataGridView inner = Inner(Get<GridControl>(grid).MainView);
            Rectangle cell = inner.GetCellDisplayRectangle(0, row, false);
            Call(inner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0));
            Ui.Pump();
        }

        // The user drags the view's horizontal scroll bar to the value.
        public void Scroll(string view, int value)
        {
            Control pane = Inner(View(view)).Parent.Parent;
            Call(pane.Controls.OfType<HScrollBar>().Single(), "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, value));
            Ui.Pump();
        }

        // Where the view's cells begin, in its grid control's coordinates.
        public int CellsLeft(string view)
        {
            DataGridView inner = Inner(View(view));
            Rectangle header = inner.GetCellDisplayRectangle(0, -1, false);
            return View(view).GridControl.PointToClient(inner.PointToScreen(header.Location)).X;
        }

        // The DataGridView that paints the view in the DevExpress stand-in.
        private static DataGridView Inner(BaseView view)
        {
            object pane = typeof(GridView).GetProperty("Pane", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            return (DataGridView)pane.GetType().GetProperty("Grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pane);
        }

        // The form name and key of each screen the host was asked to open; clears the messages.
        public string[] Opened()
        {
            string[] result = Messages.SelectMany(m => Regex.Matches(m, @"open screen (\S*) for (\S*)\.").Cast<Match>())
                .SelectMany(m => new[] { m.Groups[1].Value, m.Groups[2].Value }).ToArray();
            Messages.Clear();
            return result;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            conn.Dispose();
            Directory.Delete(ExportFolder, true);
            Ui.Pump();
        }
    }
}
