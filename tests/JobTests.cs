// One test for each job of the screen (issue 4), driven through PMain as the host opens it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace Sto_Product_Report.Tests
{
    public class JobTests
    {
        internal static readonly int Pink = Color.FromArgb(255, 192, 192).ToArgb();
        internal static readonly int Yellow = Color.FromArgb(255, 255, 192).ToArgb();

        [Fact]
        public void Opening_fills_lookups_defaults_captions_and_picks_the_current_month()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen(warehouse: 20))
                {
                    Assert.Equal(2, ((DataTable)s.Get<LookUpEdit>("fj").Properties.DataSource).Rows.Count);
                    Assert.Equal(2, ((DataTable)s.Get<LookUpEdit>("pg").Properties.DataSource).Rows.Count);
                    Assert.Equal("20 : Second Co", s.Get<LookUpEdit>("fj").Text);
                    Assert.Equal("20 : Second Co", s.Get<LookUpEdit>("ut").Text);
                    Assert.Equal(DateTime.Today.AddMonths(-3), s.Get<DateEdit>("uv").DateTime.Date);
                    Assert.Equal(DateTime.Today, s.Get<DateEdit>("uu").DateTime.Date);
                    foreach (string view in new[] { "gd", "fo", "yo", "vb" })
                    {
                        Assert.Equal("Colour", s.View(view).Columns["custfield1"].Caption);
                        Assert.Equal(0, s.View(view).Columns["custfield1"].VisibleIndex);
                        Assert.Equal("Size", s.View(view).Columns["custfield2"].Caption);
                        Assert.Equal(1, s.View(view).Columns["custfield2"].VisibleIndex);
                    }
                    DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    string[] items = { "wy", "wz", "xa", "xb", "xc" };
                    for (int i = 0; i < items.Length; i++)
                    {
                        Assert.Equal(month.AddMonths(-i).ToString("yyyy-MM "), s.Get<BarButtonItem>(items[i]).Caption);
                    }
                    Assert.Equal(month, s.Get<DateEdit>("gv").DateTime);
                    Assert.Equal(DateTime.Today, s.Get<DateEdit>("gu").DateTime.Date);
                    Assert.Empty(s.Messages);
                }
            });
        }

        [Fact]
        public void Refresh_fills_the_five_grids_with_detail_ledger_and_stock_levels()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    Assert.Equal(new[] { 2, 3, 2, 2, 2 }, new[] { "gd", "fo", "hj", "qv", "sx" }.Select(v => s.View(v).DataRowCount));
                    Assert.Equal(new[] { "L1", "L2" }, s.Rows("jf", "BarCode"));
                    s.View("gd").FocusedRowHandle = 1;
                    Assert.Equal(new[] { "L3" }, s.Rows("jf", "BarCode"));
                    s.View("hj").FocusedRowHandle = 1;
                    Assert.Equal(new[] { "BC101" }, s.Rows("hw", "BarCode"));
                    Assert.Equal(new[] { "BC100" }, s.Rows("rr", "BarCode"));
                    Assert.Empty(s.Messages);
                }
            });
        }

        [Fact]
        public void Changing_the_company_applies_its_request_setting_and_reloads()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                Db.AddDoc(102, 1, 20, DateTime.Today);
                using (Screen s = new Screen())
                {
                    s.Get<LookUpEdit>("fj").EditValue = 20;
                    Assert.True(s.View("gd").Columns["jf_at"].Visible);
                    Assert.True(s.View("jf").Columns["dpr_date"].Visible);
                    Assert.Equal(new[] { "BC102" }, s.Rows("gd", "BarCode"));

                    s.Get<LookUpEdit>("fj").EditValue = 10;
                    Assert.False(s.View("gd").Columns["jf_at"].Visible);
                    Assert.False(s.View("jf").Columns["dpr_date"].Visible);
                    Assert.Equal(new[] { "BC100", "BC101" }, s.Rows("gd", "BarCode"));
                }
            });
        }

        [Fact]
        public void View_option_hides_cost_columns_on_option_0_and_shows_them_on_option_1_with_the_cost_right()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen(permissions: "cost"))
                {
                    ComboBoxEdit option = s.Get<ComboBoxEdit>("hc");
                    Assert.Equal(0, option.SelectedIndex);
                    Assert.All(s.CostColumns(), Assert.False);
                    option.SelectedIndex = 1;
                    Assert.All(s.CostColumns(), Assert.True);
                    option.SelectedIndex = 0;
                    Assert.All(s.CostColumns(), Assert.False);
                }
            });
        }

        [Fact]
        public void Period_menu_sets_a_month_the_custom_range_and_the_range_from_the_last_record()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                Db.Exec("UPDATE STOCK_DOC SET mov_date = @p0", DateTime.Today.AddDays(-10));
                using (Screen s = new Screen())
                {
                    DateEdit start = s.Get<DateEdit>("gv");
                    DateEdit end = s.Get<DateEdit>("gu");
                    DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    s.Get<BarButtonItem>("wz").PerformClick();
                    Assert.Equal(month.AddMonths(-1), start.DateTime);
                    Assert.Equal(month.AddDays(-1), end.DateTime);

                    List<string> flashes = new List<string>();
                    start.BackColorChanged += delegate { flashes.Add(start.BackColor.Name); };
                    DateTime before = DateTime.Now;
                    s.Get<BarButtonItem>("xd").PerformClick();
                    Assert.InRange(start.DateTime, before, DateTime.Now);
                    Assert.InRange(end.DateTime, before, DateTime.Now);
                    Assert.Equal(new[] { 5, 1 }, new[] { start.SelectionStart, start.SelectionLength });
                    Ui.Pump(5000, () => flashes.Count >= 6);
                    Ui.Pump(300);
                    Assert.Equal(new[] { "Yellow", "White", "Yellow", "White", "Yellow", "White" }, flashes);

                    s.Click("ww");
                    Assert.Equal(DateTime.Today.AddDays(-9), start.DateTime);
                    Assert.Equal(DateTime.Today, end.DateTime.Date);
                }
            });
        }

        [Fact]
        public void Date_span_over_60_days_unchecks_the_span_check_and_60_or_fewer_checks_it()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    DateEdit start = s.Get<DateEdit>("gv");
                    DateEdit end = s.Get<DateEdit>("gu");
                    CheckEdit span = s.Get<CheckEdit>("mz");
                    end.Text = "2024-03-31";
                    start.Text = "2024-01-30";
                    Assert.False(span.Checked);
                    start.Text = "2024-01-31";
                    Assert.True(span.Checked);
                    end.Text = "2024-04-01";
                    Assert.False(span.Checked);
                    end.Text = "2024-03-31";
                    Assert.True(span.Checked);
                }
            });
        }

        [Fact]
        public void Footers_show_the_sum_of_one_column_over_the_other_times_100_per_tag()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    s.Tab("uq");
                    s.Click("ux");
                    // tag 0 ZFCNT2/ZFCNT, 1 ZFCNT4/ZFCNT3, 2 OUTQNT/OKQNT, 3 USERQNT2/ZCRATIO
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("gd"));
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("sx"));
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("vb"));
                    Assert.Equal(new double?[] { 50, 25, 90, 25 }, s.Footers("rr"));
                    Assert.Equal(new double?[] { null, null, null, 60 }, s.Footers("fo"));
                }
            });
        }

        [Fact]
        public void Cells_get_positive_negative_and_quantity_colours_and_the_focused_selection_blue()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    Assert.Equal(Color.PaleGreen.ToArgb(), s.Back("gd", 1, "sto_qtywip"));
                    Assert.Equal(Pink, s.Back("gd", 0, "sto_qtywip"));
                    Assert.Equal(Yellow, s.Back("gd", 0, "stoPURCH"));
                    Assert.Equal(Pink, s.Back("gd", 1, "stoPURCH"));
                    Assert.Equal(Yellow, s.Back("gd", 1, "sto_qty"));
                    Assert.Equal(0, s.Back("gd", 0, "BarCode"));

                    BandedGridView v = s.View("gd");
                    v.Focus();
                    v.SelectCell(0, v.Columns["sto_qtywip"]);
                    var e = v.RaiseCustomDrawCell(0, v.Columns["sto_qtywip"]);
                    Assert.Equal(Color.Blue, e.Appearance.BackColor);
                    Assert.Equal(Color.White, e.Appearance.ForeColor);
                }
            });
        }

        [Fact]
        public void Ctrl_C_copies_the_selected_cells_tab_separated_with_the_row_separator()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    BandedGridView v = s.View("gd");
                    v.Focus();
                    foreach (int row in new[] { 0, 1 })
                    {
                        v.SelectCell(row, v.Columns["BarCode"]);
                        v.SelectCell(row, v.Columns["MAT_REF"]);
                    }
                    KeyEventArgs key = new KeyEventArgs(Keys.Control | Keys.C);
                    Screen.Call(v, "RaiseKeyDown", key);
                    Assert.True(key.Handled);
                    Assert.Equal("BC100\tM1\t\t\nBC101\tM2", Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void Export_buttons_write_their_grids_visible_rows_and_print_opens_a_preview()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    s.Tab("uq");
                    s.Click("ux");
                    // tab page : button : view : a text of its rows
                    string[] exports = { "fb:kp:gd:BC100", "fm:kq:fo:L3", "hh:kr:hj:Item two", "pi:ri:qv:G2", "rp:uc:sx:B-2", "uq:uz:vb:BrandY", "xj:aaf:yo:", "nu:oz:nw:" };
                    foreach (string[] part in exports.Select(x => x.Split(':')))
                    {
                        s.Tab(part[0]);
                        string[] before = Directory.GetFiles(s.ExportFolder);
                        s.Click(part[1]);
                        string text = File.ReadAllText(Directory.GetFiles(s.ExportFolder).Except(before).Single());
                        Assert.Equal(s.View(part[2]).DataRowCount + 1, Regex.Matches(text, @"<(\w+:)?Row>").Count);
                        Assert.Contains(part[3], text);
                    }
                    Assert.Equal(8, s.Messages.Count(m => m.StartsWith("Saved ")));

                    int open = Application.OpenForms.Count;
                    s.Click("wv");
                    Assert.Equal(open + 1, Application.OpenForms.Count);
                    Application.OpenForms[open].Close();
                }
            });
        }

        [Fact]
        public void Opening_a_row_calls_the_host_with_form_name_and_key_and_reloads_on_yes()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("fg");
                    Db.AddDoc(102, 1, 10, DateTime.Today);
                    s.Tab("fm");
                    s.DoubleClick("fn", 1);
                    Assert.Equal(new[] { "FLine", "L2" }, s.Opened());
                    Assert.Equal(3, s.View("gd").DataRowCount);

                    Db.AddDoc(103, 1, 10, DateTime.Today);
                    s.Tab("fb");
                    s.View("gd").FocusedRowHandle = 1;
                    s.Click("ey");
                    Assert.Equal(new[] { "FStock", "BC101" }, s.Opened());
                    Assert.Equal(4, s.View("gd").DataRowCount);
                }
            });
        }

        [Fact]
        public void Scrolling_a_master_view_moves_its_level_view_to_the_same_left_position()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen(permissions: "cost"))
                {
                    s.Get<ComboBoxEdit>("hc").SelectedIndex = 1;
                    s.Click("fg");
                    // tab page : master view : level view
                    foreach (string[] part in new[] { "fb:gd:jf", "hh:hj:hw", "rp:sx:rr" }.Select(x => x.Split(':')))
                    {
                        s.Tab(part[0]);
                        s.Scroll(part[1], 200);
                        Assert.Equal(200, s.View(part[1]).LeftCoord);
                        Assert.Equal(200, s.View(part[2]).LeftCoord);
                        Assert.Equal(new[] { -200, -200 }, new[] { s.CellsLeft(part[1]), s.CellsLeft(part[2]) });
                    }
                }
            });
        }

        [Fact]
        public void Brand_report_reads_its_own_dates_and_company()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                Db.AddDoc(102, 1, 20, DateTime.Today, qty: 7);
                Db.AddDoc(103, 2, 10, DateTime.Today.AddDays(-200), qty: 4);
                using (Screen s = new Screen())
                {
                    s.Tab("uq");
                    s.Click("ux");
                    Assert.Equal(new[] { "BrandX:1:5", "BrandY:1:-2" }, s.Rows("vb", "brand_name", "doc_count", "sto_qty"));
                    s.Get<LookUpEdit>("ut").EditValue = 20;
                    s.Click("ux");
                    Assert.Equal(new[] { "BrandX:1:7" }, s.Rows("vb", "brand_name", "doc_count", "sto_qty"));
                    s.Get<LookUpEdit>("ut").EditValue = 10;
                    s.Get<DateEdit>("uv").EditValue = DateTime.Today.AddDays(-300);
                    s.Click("ux");
                    Assert.Equal(new[] { "BrandX:1:5", "BrandY:2:2" }, s.Rows("vb", "brand_name", "doc_count", "sto_qty"));
                }
            });
        }

        [Fact]
        public void Fifo_button_opens_the_old_fifo_screen_with_the_screens_connection()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    object conn = null;
                    // The FIFO screen is modal: it is checked and closed once it idles.
                    EventHandler close = delegate
                    {
                        PMainFIFO_OLD fifo = Application.OpenForms.OfType<PMainFIFO_OLD>().FirstOrDefault();
                        if (fifo != null && fifo.Visible)
                        {
                            conn = fifo.Conn;
                            fifo.Close();
                        }
                    };
                    Application.Idle += close;
                    try
                    {
                        s.Click("fa");
                    }
                    finally
                    {
                        Application.Idle -= close;
                    }
                    Assert.Same(s.Form.Conn, conn);
                    Assert.Empty(Application.OpenForms.OfType<PMainFIFO_OLD>());
                }
            });
        }
    }
}
