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
    /// <summary>
    /// Each test builds its rows with Db.Seed before constructing a Screen, works inside Ui.Run,
    /// and disposes the Screen at the end of its using block. The counts and texts asserted here,
    /// such as two main rows or the barcodes BC100 and BC101, come from that seed.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Colours are kept as ToArgb integers because s.Back is compared with integers; Color
        /// equality would also compare known-colour names. RuleTests reads Yellow for its expiry
        /// check, so it stays internal.
        /// </summary>
        internal static readonly int Pink = Color.FromArgb(255, 192, 192).ToArgb();
        internal static readonly int Yellow = Color.FromArgb(255, 255, 192).ToArgb();

        /// <summary>
        /// With warehouse 20 the screen selects company 20 in both lookups. The brand dates default
        /// to a range from three months before today up to today.
        /// </summary>
        [Fact]
        public void Opening_fills_lookups_defaults_captions_and_picks_the_current_month()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen(warehouse: 20))
                {
                    // The seed holds two companies and two warehouses, and each lookup's
                    // DataSource is a DataTable with one row for each.
                    Assert.Equal(2, ((DataTable)s.Get<LookUpEdit>("companyLookUp").Properties.DataSource).Rows.Count);
                    Assert.Equal(2, ((DataTable)s.Get<LookUpEdit>("warehouseLookUp").Properties.DataSource).Rows.Count);
                    Assert.Equal("20 : Second Co", s.Get<LookUpEdit>("companyLookUp").Text);
                    Assert.Equal("20 : Second Co", s.Get<LookUpEdit>("brandCompanyLookUp").Text);
                    Assert.Equal(DateTime.Today.AddMonths(-3), s.Get<DateEdit>("brandStartDateEdit").DateTime.Date);
                    Assert.Equal(DateTime.Today, s.Get<DateEdit>("brandEndDateEdit").DateTime.Date);
                    // All four views get the seeded custom captions Colour and Size on custfield1
                    // and custfield2, placed at visible positions 0 and 1.
                    foreach (string view in new[] { "mainView", "detailView", "claimView", "brandView" })
                    {
                        Assert.Equal("Colour", s.View(view).Columns["custfield1"].Caption);
                        Assert.Equal(0, s.View(view).Columns["custfield1"].VisibleIndex);
                        Assert.Equal("Size", s.View(view).Columns["custfield2"].Caption);
                        Assert.Equal(1, s.View(view).Columns["custfield2"].VisibleIndex);
                    }
                    // The month menu starts from the first day of the current month. Item i is
                    // labelled i months earlier, so index 0 is the current month and index 4 is
                    // four months back. The format keeps a trailing space.
                    DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    string[] items = { "currentMonthItem", "previousMonthItem1", "previousMonthItem2", "previousMonthItem3", "previousMonthItem4" };
                    for (int i = 0; i < items.Length; i++)
                    {
                        Assert.Equal(month.AddMonths(-i).ToString("yyyy-MM "), s.Get<BarButtonItem>(items[i]).Caption);
                    }
                    // The main start date defaults to the first of the month at midnight and the
                    // end date to today. No message may be shown while opening.
                    Assert.Equal(month, s.Get<DateEdit>("startDateEdit").DateTime);
                    Assert.Equal(DateTime.Today, s.Get<DateEdit>("endDateEdit").DateTime.Date);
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
                    s.Click("refreshButton");
                    // The expected counts line up with the views in order: 2 main, 3 detail, 2
                    // ledger, 2 summary and 2 stock rows.
                    Assert.Equal(new[] { 2, 3, 2, 2, 2 }, new[] { "mainView", "detailView", "ledgerView", "summaryView", "stockView" }.Select(v => s.View(v).DataRowCount));
                    // mainDetailView shows the lines of the focused main row. Row 0 owns L1 and
                    // L2, and moving the focus to row 1 switches it to L3 without another refresh.
                    Assert.Equal(new[] { "L1", "L2" }, s.Rows("mainDetailView", "BarCode"));
                    s.View("mainView").FocusedRowHandle = 1;
                    Assert.Equal(new[] { "L3" }, s.Rows("mainDetailView", "BarCode"));
                    // The ledger level view follows ledgerView's focus to row 1 (BC101). The stock
                    // level view still shows stockView's first row, BC100.
                    s.View("ledgerView").FocusedRowHandle = 1;
                    Assert.Equal(new[] { "BC101" }, s.Rows("ledgerDetailView", "BarCode"));
                    Assert.Equal(new[] { "BC100" }, s.Rows("stockDetailView", "BarCode"));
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
                // Document 102 is the only document of company 20, so after the switch mainView
                // lists just BC102.
                Db.AddDoc(102, 1, 20, DateTime.Today);
                using (Screen s = new Screen())
                {
                    // Setting EditValue alone reloads the grid and applies the company's request
                    // setting; no refresh click is made. Company 20 shows jf_at and dpr_date, and
                    // company 10 hides them and lists its own two documents.
                    s.Get<LookUpEdit>("companyLookUp").EditValue = 20;
                    Assert.True(s.View("mainView").Columns["jf_at"].Visible);
                    Assert.True(s.View("mainDetailView").Columns["dpr_date"].Visible);
                    Assert.Equal(new[] { "BC102" }, s.Rows("mainView", "BarCode"));

                    s.Get<LookUpEdit>("companyLookUp").EditValue = 10;
                    Assert.False(s.View("mainView").Columns["jf_at"].Visible);
                    Assert.False(s.View("mainDetailView").Columns["dpr_date"].Visible);
                    Assert.Equal(new[] { "BC100", "BC101" }, s.Rows("mainView", "BarCode"));
                }
            });
        }

        [Fact]
        public void View_option_hides_cost_columns_on_option_0_and_shows_them_on_option_1_with_the_cost_right()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // The screen opens with the "cost" permission. Option 0 is the default and hides
                // every cost column, option 1 shows them all, and going back to 0 hides them
                // again.
                using (Screen s = new Screen(permissions: "cost"))
                {
                    ComboBoxEdit option = s.Get<ComboBoxEdit>("costOptionCombo");
                    Assert.Equal(0, option.SelectedIndex);
                    // CostColumns yields one visibility flag per cost column, and Assert.False or
                    // Assert.True is applied to each flag.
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
                // Every document is moved to ten days before today, which sets the date that
                // periodButton reads later.
                Db.Exec("UPDATE STOCK_DOC SET mov_date = @p0", DateTime.Today.AddDays(-10));
                using (Screen s = new Screen())
                {
                    DateEdit start = s.Get<DateEdit>("startDateEdit");
                    DateEdit end = s.Get<DateEdit>("endDateEdit");
                    DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    // A past-month item runs from that month's first day to its last. The end date
                    // is month.AddDays(-1), the day before the current month's first day, at
                    // midnight.
                    s.Get<BarButtonItem>("previousMonthItem1").PerformClick();
                    Assert.Equal(month.AddMonths(-1), start.DateTime);
                    Assert.Equal(month.AddDays(-1), end.DateTime);

                    List<string> flashes = new List<string>();
                    // Each BackColor change is recorded by colour name so the sequence of the
                    // flash can be checked.
                    start.BackColorChanged += delegate { flashes.Add(start.BackColor.Name); };
                    DateTime before = DateTime.Now;
                    // The custom range sets both dates to the current time, time of day included,
                    // and selects one character at index 5 of the start editor's text.
                    s.Get<BarButtonItem>("customRangeItem").PerformClick();
                    Assert.InRange(start.DateTime, before, DateTime.Now);
                    Assert.InRange(end.DateTime, before, DateTime.Now);
                    Assert.Equal(new[] { 5, 1 }, new[] { start.SelectionStart, start.SelectionLength });
                    // The loop waits up to five seconds for six colour changes, then 300 ms more
                    // so that any seventh change would land in the list. Three Yellow/White pairs
                    // are expected, ending on White.
                    Ui.Pump(5000, () => flashes.Count >= 6);
                    Ui.Pump(300);
                    Assert.Equal(new[] { "Yellow", "White", "Yellow", "White", "Yellow", "White" }, flashes);

                    // Once the custom range has been picked, periodButton starts the range one day
                    // after the latest record: documents dated today minus 10 give a start of
                    // today minus 9, and the end becomes today.
                    s.Click("periodButton");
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
                    DateEdit start = s.Get<DateEdit>("startDateEdit");
                    DateEdit end = s.Get<DateEdit>("endDateEdit");
                    CheckEdit span = s.Get<CheckEdit>("onlyActiveCheck");
                    // February 2024 has 29 days, so 30 January to 31 March spans 61 days and
                    // unchecks onlyActiveCheck, while 31 January spans 60 and checks it. Moving
                    // the end to 1 April gives 61 days again, and moving it back gives 60. Setting
                    // Text is enough to trigger each change.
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
                    s.Click("refreshButton");
                    // The brand footers only have data after the brand search, so the brand tab is
                    // opened and searched first.
                    s.Tab("brandPage");
                    s.Click("brandSearchButton");
                    // tag 0 ZFCNT2/ZFCNT, 1 ZFCNT4/ZFCNT3, 2 OUTQNT/OKQNT, 3 USERQNT2/ZCRATIO
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("mainView"));
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("stockView"));
                    Assert.Equal(new double?[] { 27.5, 50, 82.5, 40 }, s.Footers("brandView"));
                    Assert.Equal(new double?[] { 50, 25, 90, 25 }, s.Footers("stockDetailView"));
                    Assert.Equal(new double?[] { null, null, null, 60 }, s.Footers("detailView"));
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
                    s.Click("refreshButton");
                    // sto_qtywip is PaleGreen on row 1 and Pink on row 0. stoPURCH is Yellow on
                    // row 0 and Pink on row 1, and sto_qty is Yellow on row 1. BarCode gets no
                    // colour, which reads as 0, the ARGB value of Color.Empty.
                    Assert.Equal(Color.PaleGreen.ToArgb(), s.Back("mainView", 1, "sto_qtywip"));
                    Assert.Equal(Pink, s.Back("mainView", 0, "sto_qtywip"));
                    Assert.Equal(Yellow, s.Back("mainView", 0, "stoPURCH"));
                    Assert.Equal(Pink, s.Back("mainView", 1, "stoPURCH"));
                    Assert.Equal(Yellow, s.Back("mainView", 1, "sto_qty"));
                    Assert.Equal(0, s.Back("mainView", 0, "BarCode"));

                    BandedGridView v = s.View("mainView");
                    // The grid must have focus for the selected-cell case to apply. A selected
                    // cell in the focused view is then drawn white on blue, overriding its
                    // quantity colour.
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
                    s.Click("refreshButton");
                    BandedGridView v = s.View("mainView");
                    v.Focus();
                    // BarCode and MAT_REF are selected on both rows, giving a two-by-two block of
                    // cells.
                    foreach (int row in new[] { 0, 1 })
                    {
                        v.SelectCell(row, v.Columns["BarCode"]);
                        v.SelectCell(row, v.Columns["MAT_REF"]);
                    }
                    KeyEventArgs key = new KeyEventArgs(Keys.Control | Keys.C);
                    // The key is raised through Screen.Call on the view's RaiseKeyDown, and
                    // Handled must be set. The cells of a row are joined by a tab, and rows are
                    // joined by two tabs and a newline, with no separator after the last row.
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
                    s.Click("refreshButton");
                    s.Tab("brandPage");
                    // The brand search fills brandView before its export, so that export has rows
                    // to check.
                    s.Click("brandSearchButton");
                    // tab page : button : view : a text of its rows
                    string[] exports = { "mainPage:mainExcelButton:mainView:BC100", "detailPage:detailExcelButton:detailView:L3", "ledgerPage:ledgerExcelButton:ledgerView:Item two", "summaryPage:summaryExcelButton:summaryView:G2", "stockPage:stockExcelButton:stockView:B-2", "brandPage:brandExcelButton:brandView:BrandY", "claimPage:claimExcelButton:claimView:", "permissionPage:permissionExcelButton:permissionView:" };
                    // Each entry is split into tab page, button, view and a text expected in the
                    // file. The new file is found by comparing the folder listing before and after
                    // the click, and Single requires exactly one new file.
                    foreach (string[] part in exports.Select(x => x.Split(':')))
                    {
                        s.Tab(part[0]);
                        string[] before = Directory.GetFiles(s.ExportFolder);
                        s.Click(part[1]);
                        string text = File.ReadAllText(Directory.GetFiles(s.ExportFolder).Except(before).Single());
                        // The optional prefix lets the pattern match Row elements with or without
                        // a namespace prefix. A file holds one Row per data row plus one for the
                        // header. For the claim and permission exports the expected text is empty,
                        // so only their row count is really checked.
                        Assert.Equal(s.View(part[2]).DataRowCount + 1, Regex.Matches(text, @"<(\w+:)?Row>").Count);
                        Assert.Contains(part[3], text);
                    }
                    // Every one of the eight exports must report a message beginning "Saved ".
                    Assert.Equal(8, s.Messages.Count(m => m.StartsWith("Saved ")));

                    // Print must open exactly one new form, the preview. That form is found at
                    // index open, the first index after the forms that were already open, and
                    // closed.
                    int open = Application.OpenForms.Count;
                    s.Click("printButton");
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
                    s.Click("refreshButton");
                    // Document 102 is added after the refresh, so the grid only shows three rows
                    // if opening a row reloads it.
                    Db.AddDoc(102, 1, 10, DateTime.Today);
                    s.Tab("detailPage");
                    // Double-clicking detail row 1 calls the host with form FLine and key L2.
                    // Because the answer defaults to yes, the main grid reloads from 2 to 3 rows.
                    s.DoubleClick("detailGrid", 1);
                    Assert.Equal(new[] { "FLine", "L2" }, s.Opened());
                    Assert.Equal(3, s.View("mainView").DataRowCount);

                    // The button opens the focused main row with form FStock and key BC101, and
                    // the reload picks up document 103, giving 4 rows. The second check lists only
                    // that second call.
                    Db.AddDoc(103, 1, 10, DateTime.Today);
                    s.Tab("mainPage");
                    s.View("mainView").FocusedRowHandle = 1;
                    s.Click("openDocumentButton");
                    Assert.Equal(new[] { "FStock", "BC101" }, s.Opened());
                    Assert.Equal(4, s.View("mainView").DataRowCount);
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
                    // Option 1 with the cost right makes the cost columns visible in each view
                    // before scrolling.
                    s.Get<ComboBoxEdit>("costOptionCombo").SelectedIndex = 1;
                    s.Click("refreshButton");
                    // tab page : master view : level view
                    foreach (string[] part in new[] { "mainPage:mainView:mainDetailView", "ledgerPage:ledgerView:ledgerDetailView", "stockPage:stockView:stockDetailView" }.Select(x => x.Split(':')))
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
                // Document 102 (company 20, quantity 7) and document 103 (200 days old, quantity
                // 4) are added. Both fall outside the default brand search of company 10 over the
                // last three months.
                Db.AddDoc(102, 1, 20, DateTime.Today, qty: 7);
                Db.AddDoc(103, 2, 10, DateTime.Today.AddDays(-200), qty: 4);
                using (Screen s = new Screen())
                {
                    s.Tab("brandPage");
                    s.Click("brandSearchButton");
                    // Rows joins the requested columns with colons. The first search shows one
                    // document each for BrandX (5) and BrandY (-2).
                    Assert.Equal(new[] { "BrandX:1:5", "BrandY:1:-2" }, s.Rows("brandView", "brand_name", "doc_count", "sto_qty"));
                    // Only the brand lookup changes here, and the search for company 20 shows just
                    // document 102.
                    s.Get<LookUpEdit>("brandCompanyLookUp").EditValue = 20;
                    s.Click("brandSearchButton");
                    Assert.Equal(new[] { "BrandX:1:7" }, s.Rows("brandView", "brand_name", "doc_count", "sto_qty"));
                    s.Get<LookUpEdit>("brandCompanyLookUp").EditValue = 10;
                    // With the start date 300 days back, document 103 falls inside the range.
                    // BrandY grows to 2 documents with a quantity of -2 + 4 = 2.
                    s.Get<DateEdit>("brandStartDateEdit").EditValue = DateTime.Today.AddDays(-300);
                    s.Click("brandSearchButton");
                    Assert.Equal(new[] { "BrandX:1:5", "BrandY:2:2" }, s.Rows("brandView", "brand_name", "doc_count", "sto_qty"));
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
                    // conn keeps the connection read from the FIFO screen so it can be compared
                    // after the modal call returns.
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
                    // The Click call blocks while the modal screen is open, so an Idle handler
                    // reads it and closes it. The finally block removes the handler so it cannot
                    // fire during later tests.
                    Application.Idle += close;
                    try
                    {
                        s.Click("fifoButton");
                    }
                    finally
                    {
                        Application.Idle -= close;
                    }
                    // The FIFO screen must receive the very same connection object as the screen,
                    // and no FIFO screen may remain open.
                    Assert.Same(s.Form.Conn, conn);
                    Assert.Empty(Application.OpenForms.OfType<PMainFIFO_OLD>());
                }
            });
        }
    }
}
