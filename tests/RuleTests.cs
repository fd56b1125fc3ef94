// Tests of the rules, branches and error paths that the screen's jobs rest on.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;

namespace Sto_Product_Report.Tests
{
    public class RuleTests
    {
        [Fact]
        public void Opening_without_captions_or_a_known_warehouse_hides_the_custom_bands_and_takes_the_first_company()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // Deleting PMNAME leaves no custom captions, and every custom band, as well as the
                // open-order band, is then hidden.
                Db.Exec("DELETE FROM PMNAME");
                // Warehouse 99 matches no company, so both lookups fall back to the first company,
                // 10. With ofDb false, detailModeCheck stays hidden.
                using (Screen s = new Screen(warehouse: 99, ofDb: false))
                {
                    Assert.Equal("10 : Main Co", s.Get<LookUpEdit>("companyLookUp").Text);
                    Assert.Equal("10 : Main Co", s.Get<LookUpEdit>("brandCompanyLookUp").Text);
                    Assert.All(new[] { "claimCustomBand", "mainCustomBand", "detailCustomBand", "brandCustomBand", "openOrderBand" }, band => Assert.False(s.Get<GridBand>(band).Visible));
                    Assert.False(s.Get<CheckEdit>("detailModeCheck").Visible);
                }
            });
        }

        [Fact]
        public void Request_columns_and_the_request_band_follow_U_REQDATE_FROM_against_the_dates()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // Companies 30, 40 and 50 have U_REQDATE_FROM before, inside and after the March
                // range set below. The request columns show when that date is not after the range
                // end (30 and 40). The request band shows when it is not before the range start
                // (40 and 50).
                Db.Exec("INSERT INTO USER_COMPANY VALUES (1, 30, 'From before', 3, true, @p0), (1, 40, 'From inside', 4, true, @p1), (1, 50, 'From after', 5, true, @p2)",
                    new DateTime(2024, 2, 20), new DateTime(2024, 3, 10), new DateTime(2024, 4, 10));
                using (Screen s = new Screen())
                {
                    s.Get<DateEdit>("startDateEdit").EditValue = new DateTime(2024, 3, 1);
                    s.Get<DateEdit>("endDateEdit").EditValue = new DateTime(2024, 3, 31);
                    // company : request columns shown : request band shown
                    foreach (string[] part in new[] { "30:True:False", "40:True:True", "50:False:True" }.Select(x => x.Split(':')))
                    {
                        s.Get<LookUpEdit>("companyLookUp").EditValue = int.Parse(part[0]);
                        Assert.Equal(bool.Parse(part[1]), s.View("mainView").Columns["dpr_date"].Visible);
                        Assert.Equal(bool.Parse(part[1]), s.View("mainDetailView").Columns["jf_prlstno"].Visible);
                        Assert.Equal(bool.Parse(part[2]), s.Get<GridBand>("requestBand").Visible);
                    }
                    Assert.Empty(s.Messages);

                    // Company 99 has no USER_COMPANY row, so the change shows exactly one message
                    // starting "Something went wrong: ".
                    s.Get<LookUpEdit>("companyLookUp").EditValue = 99;
                    Assert.StartsWith("Something went wrong: ", Assert.Single(s.Messages));
                }
            });
        }

        [Fact]
        public void Option_1_without_the_cost_right_hides_fewer_cost_columns_than_option_0()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // With only the edit right, option 1 still hides every cost column but shows
                // cost_fin_dz. Option 0 hides cost_fin_dz as well.
                using (Screen s = new Screen(permissions: "edit"))
                {
                    s.Get<ComboBoxEdit>("costOptionCombo").SelectedIndex = 1;
                    Assert.All(s.CostColumns(), Assert.False);
                    Assert.True(s.View("mainView").Columns["cost_fin_dz"].Visible);
                    s.Get<ComboBoxEdit>("costOptionCombo").SelectedIndex = 0;
                    Assert.False(s.View("mainView").Columns["cost_fin_dz"].Visible);
                }
            });
        }

        [Fact]
        public void Each_month_item_runs_from_its_first_to_its_last_day_and_the_current_month_ends_now()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    DateEdit start = s.Get<DateEdit>("startDateEdit");
                    DateEdit end = s.Get<DateEdit>("endDateEdit");
                    DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    string[] items = { "currentMonthItem", "previousMonthItem1", "previousMonthItem2", "previousMonthItem3", "previousMonthItem4" };
                    // Items 2 to 4 are checked here. Each runs from the first day of the month i
                    // months back to the day before the following month starts.
                    for (int i = 2; i < items.Length; i++)
                    {
                        s.Get<BarButtonItem>(items[i]).PerformClick();
                        Assert.Equal(month.AddMonths(-i), start.DateTime);
                        Assert.Equal(month.AddMonths(1 - i).AddDays(-1), end.DateTime);
                    }
                    // For the current month the end is the current time, but never later than
                    // midnight of the month's last day. Both bounds of the range therefore take
                    // the smaller of last and the time read.
                    DateTime last = month.AddMonths(1).AddDays(-1);
                    DateTime before = DateTime.Now;
                    s.Get<BarButtonItem>("currentMonthItem").PerformClick();
                    Assert.Equal(month, start.DateTime);
                    Assert.InRange(end.DateTime, new[] { last, before }.Min(), new[] { last, DateTime.Now }.Min());
                }
            });
        }

        [Fact]
        public void Drop_down_click_falls_back_to_the_month_rule_past_35_days_and_is_ignored_for_other_items()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // Documents dated 40 days back are older than the 35-day limit. periodButton then
                // uses the month rule: after day 5 the start is this month's first day, and on day
                // 5 or earlier it is the previous month's first day.
                Db.Exec("UPDATE STOCK_DOC SET mov_date = @p0", DateTime.Today.AddDays(-40));
                using (Screen s = new Screen())
                {
                    DateEdit start = s.Get<DateEdit>("startDateEdit");
                    DateTime now = DateTime.Now;
                    DateTime monthRule = now.Day > 5 ? new DateTime(now.Year, now.Month, 1) : new DateTime(now.AddMonths(-1).Year, now.AddMonths(-1).Month, 1);
                    s.Get<BarButtonItem>("customRangeItem").PerformClick();
                    s.Click("periodButton");
                    Assert.Equal(monthRule, start.DateTime);

                    // With no records at all, periodButton also falls back to the month rule and
                    // overwrites the start date that was typed in.
                    Db.Exec("DELETE FROM STOCK_DOC_LINE");
                    Db.Exec("DELETE FROM STOCK_DOC");
                    start.EditValue = new DateTime(2024, 1, 1);
                    s.Click("periodButton");
                    Assert.Equal(monthRule, start.DateTime);

                    // After a month item is picked, periodButton leaves the start date unchanged.
                    s.Get<BarButtonItem>("previousMonthItem2").PerformClick();
                    DateTime picked = start.DateTime;
                    s.Click("periodButton");
                    Assert.Equal(picked, start.DateTime);
                }
            });
        }

        [Fact]
        public void A_zero_denominator_leaves_no_footer_value()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                // Every denominator is zero or NULL in both tables, so new double?[4] expects four
                // null footers in each view.
                Db.Exec("UPDATE STOCK_DOC SET ZFCNT = 0, ZFCNT3 = 0, OKQNT = NULL, ZCRATIO = 0");
                Db.Exec("UPDATE STOCK_DOC_LINE SET ZCRATIO = 0");
                using (Screen s = new Screen())
                {
                    s.Click("refreshButton");
                    Assert.All(new[] { "mainView", "detailView", "stockView", "stockDetailView" }, view => Assert.Equal(new double?[4], s.Footers(view)));
                }
            });
        }

        [Fact]
        public void Expiry_dates_show_red_when_expired_and_yellow_within_30_days_while_the_end_date_is_recent()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                Db.AddDoc(102, 1, 10, DateTime.Today);
                // Document 102 expires 40 days after today. Row 0 is within 30 days and shows
                // Yellow, row 1 has expired and shows Red with white text, and the 40-day row at
                // handle 2 stays uncoloured.
                Db.Exec("UPDATE STOCK_DOC SET dpr_date = @p0 WHERE StockID = 102", DateTime.Today.AddDays(40));
                using (Screen s = new Screen())
                {
                    s.Click("refreshButton");
                    Assert.Equal(JobTests.Yellow, s.Back("mainView", 0, "dpr_date"));
                    Assert.Equal(Color.Red.ToArgb(), s.Back("mainView", 1, "dpr_date"));
                    Assert.Equal(Color.White, s.View("mainView").RaiseCustomDrawCell(1, s.View("mainView").Columns["dpr_date"]).Appearance.ForeColor);
                    Assert.Equal(0, s.Back("mainView", 2, "dpr_date"));

                    // With an end date 31 days back, no expiry colour is drawn at all.
                    s.Get<DateEdit>("endDateEdit").EditValue = DateTime.Today.AddDays(-31);
                    Assert.Equal(0, s.Back("mainView", 0, "dpr_date"));
                    Assert.Equal(0, s.Back("mainView", 1, "dpr_date"));
                }
            });
        }

        [Fact]
        public void An_empty_form_name_opens_nothing_and_no_does_not_reload()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("refreshButton");
                    Db.AddDoc(102, 1, 10, DateTime.Today, formName: "");
                    Db.Exec("UPDATE STOCK_DOC_LINE SET FormName = '' WHERE dtl_id = 1");
                    // Answering No skips the reload, so document 102 does not appear and the main
                    // grid keeps 2 rows. Both opens still reach the host.
                    s.Answer = DialogResult.No;
                    s.Click("openDocumentButton");
                    s.Tab("detailPage");
                    s.DoubleClick("detailGrid", 2);
                    Assert.Equal(new[] { "FStock", "BC100", "FLine", "L3" }, s.Opened());
                    Assert.Equal(2, s.View("mainView").DataRowCount);

                    // After the refresh, detail row 0 and main row 2 have an empty form name, so
                    // opening them calls nothing and shows no message.
                    s.Click("refreshButton");
                    s.DoubleClick("detailGrid", 0);
                    s.Tab("mainPage");
                    s.View("mainView").FocusedRowHandle = 2;
                    s.Click("openDocumentButton");
                    Assert.Empty(s.Messages);
                }
            });
        }

        [Fact]
        public void A_failing_query_shows_the_hosts_error_message_and_the_screen_stays_usable()
        {
            Ui.Run(() =>
            {
                Db.Seed();
                using (Screen s = new Screen())
                {
                    s.Click("refreshButton");
                    // Renaming the table makes the refresh query fail. The finally block restores
                    // the name even if the click throws, so later tests find the table.
                    Db.Exec("ALTER TABLE STOCK_DOC_LINE RENAME TO STOCK_DOC_LINE_OFF");
                    try
                    {
                        s.Click("refreshButton");
                    }
                    finally
                    {
                        Db.Exec("ALTER TABLE STOCK_DOC_LINE_OFF RENAME TO STOCK_DOC_LINE");
                    }
                    // The failure shows one message starting "Error: " and leaves the main grid
                    // empty. The next refresh loads the 2 rows again without adding a message.
                    Assert.StartsWith("Error: ", Assert.Single(s.Messages));
                    Assert.Equal(0, s.View("mainView").DataRowCount);
                    s.Click("refreshButton");
                    Assert.Equal(2, s.View("mainView").DataRowCount);
                    Assert.Single(s.Messages);
                }
            });
        }
    }
}
