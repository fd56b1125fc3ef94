/*
 * Fills in the report start date for the custom date range, and computes percentage footer totals
 * for six grid views. Each CustomSummaryCalculate handler goes through the grid's summary phases:
 * Start sets the view's accumulator fields to zero, Calculate adds two columns of each row to a
 * pair chosen by the summary item's Tag, and Finalize sets the total to one sum divided by the
 * other, times 100. Each view has its own set of accumulator fields, and all summary items in that
 * view share them. The handlers rely on the Start, Calculate and Finalize phases of one item
 * running in that order.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
namespace Sto_Product_Report
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// periodButton_Click does nothing while this is true. It starts as true and has to be set
        /// to false before a click changes any dates.
        /// </summary>
        private bool isLoading = true;
        /// <summary>
        /// Holds the result tables of stored procedure calls. SetRangeAfterLastRecord reads its
        /// table "001".
        /// </summary>
        private DataSet ds_StoPr = new DataSet();

        #region 메인 이벤트

        /// <summary>
        /// Sets the report start date only for the customRangeItem menu.
        /// </summary>
        void periodButton_Click(object sender, EventArgs e)
        {
            // Returns early during loading, so clicks raised while the form is still being set up
            // leave the date edits unchanged.
            if (isLoading) return;

            // Only the custom range menu item recalculates the dates. Any other selection, or
            // none, returns.
            if (selectedMenuItem == null || selectedMenuItem != customRangeItem)
                return;

            // Sets both date edits: the end date to now, and the start date from the last record
            // or the month rule.
            SetRangeAfterLastRecord();
        }

        /// <summary>
        /// 범위 날짜 설정
        /// </summary>
        void SetRangeAfterLastRecord()
        {
            // The end date is set before the query runs, so it becomes now whichever start date is
            // chosen below.
            endDateEdit.EditValue = DateTime.Now;
            // The procedure is filtered by the company chosen in the lookup. Its raw EditValue is
            // passed as the integer parameter.
            DBRes.AddParam(new SqlParameter("@CUST", SqlDbType.Int)).Value = companyLookUp.EditValue;
            // The procedure's result goes into table "001" of ds_StoPr, and its first row supplies
            // REG_DATE.
            DBRes.Fill(ds_StoPr, "proc_StoPr_0047", "001");

            // An empty result skips the last-record rule and falls through to the month-based
            // start date.
            if (ds_StoPr.Tables["001"].Rows.Count > 0)
            {
                DateTime MaxDate = Convert.ToDateTime(ds_StoPr.Tables["001"].Rows[0]["REG_DATE"]);
                // The start date is the day after the latest REG_DATE. It keeps that value's time
                // of day.
                DateTime MINDATE = MaxDate.AddDays(1);

                TimeSpan diff = DateTime.Now - MINDATE;

                // Example: if REG_DATE was 20 days ago, MINDATE was 19 days ago and 19 < 35, so it
                // becomes the start date. If REG_DATE was 40 days ago, diff is about 39 and the
                // month rule is used.
                if(diff.TotalDays < 35)
                {
                    startDateEdit.EditValue = MINDATE;
                    return;
                }
            }
            // Month rule: after the 5th day, the report starts on the 1st of the current month. On
            // days 1 to 5 it starts on the 1st of the previous month. Example: on the 12th of a
            // month the start date is the 1st of that same month.
            if(DateTime.Now.Day > 5)
            {
                startDateEdit.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.AddMonths(0).Month, 1);
            }
            else
            {
                // Year and month both come from the date shifted back one month, so a run on
                // January 3 gives December 1 of the previous year.
                startDateEdit.EditValue = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            }
        }
        /// <summary>
        /// Main view footer ratios, one per Tag. Tag 0 gives ZFCNT2 over ZFCNT, tag 1 gives ZFCNT4
        /// over ZFCNT3, tag 2 gives OUTQNT over OKQNT, and tag 3 gives USERQNT2 over ZCRATIO, each
        /// as a percentage.
        /// </summary>
        void mainView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            // A null Tag converts to 0. If the item is not a GridSummaryItem, the cast gives null
            // and reading Tag throws.
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                // Start resets all eight sums, not only the pair used by the current item. This
                // works because each item's Calculate and Finalize phases follow its own Start.
                ZFSUM = 0;
                ZFSUM2 = 0;
                ZFSUM3 = 0;
                ZFSUM4 = 0;
                ZTSUM = 0;
                ZTSUM2 = 0;
                ZTSUM3 = 0;
                ZTSUM4 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // Tags other than 0 to 3 add nothing, and their Finalize sets no total.
                switch (Tagnum)
                {
                    case 0:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT")))
                            ZFSUM4 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT2")))
                            ZTSUM4 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT2"));
                        break;
                    case 1:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT3")))
                            ZFSUM3 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT3"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT4")))
                            ZTSUM3 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT4"));
                        break;
                    case 2:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OKQNT")))
                            ZFSUM += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OKQNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OUTQNT")))
                            ZFSUM2 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OUTQNT"));
                        break;
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            ZTSUM += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            ZTSUM2 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        break;
                }
            }

            // Finalize divides the second sum of the tag's pair by the first and scales the result
            // to a percentage.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 0:
                        // A zero denominator leaves TotalValue unassigned instead of dividing by
                        // zero.
                        if (ZFSUM4 != 0)
                            e.TotalValue = ZTSUM4 / ZFSUM4 * 100; ;
                        break;
                    case 1:
                        if (ZFSUM3 != 0)
                            e.TotalValue = ZTSUM3 / ZFSUM3 * 100;
                        break;
                    case 2:
                        // Example: OKQNT rows summing to 200 and OUTQNT rows summing to 50 give 50
                        // / 200 * 100 = 25.
                        if (ZFSUM != 0)
                            e.TotalValue = ZFSUM2 / ZFSUM * 100;
                        break;
                    case 3:
                        if (ZTSUM != 0)
                            e.TotalValue = ZTSUM2 / ZTSUM * 100;
                        break;
                }
            }
        }
        /// <summary>
        /// Detail view footer: only tag 3 is handled, as USERQNT2 over ZCRATIO in percent,
        /// accumulated in QTY2 and QTY.
        /// </summary>
        void detailView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            // Both sums restart for each summary item, so two tag-3 items in this view compute the
            // same value independently.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                QTY = 0;
                QTY2 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (Tagnum)
                {
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            QTY2 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            QTY += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        break;
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 3:
                        // If the ZCRATIO total is zero, the footer total is not set. Example:
                        // ZCRATIO 80 and USERQNT2 20 give 25.
                        if (QTY != 0)
                            e.TotalValue = QTY2 / QTY * 100;
                        break;
                }
            }
        }
        /// <summary>
        /// Claim view footer: tag 1 gives ZFCNT4 over ZFCNT3 (EFF4 / EFF2), and tag 3 gives
        /// USERQNT2 over ZCRATIO (EFF3 / EFF1). Tags 0 and 2 produce nothing here.
        /// </summary>
        void claimView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                EFF1 = 0;
                EFF2 = 0;
                EFF3 = 0;
                EFF4 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (Tagnum)
                {
                    case 1:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT3")))
                            EFF2 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT3"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT4")))
                            EFF4 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT4"));
                        break;
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            EFF1 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            EFF3 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        break;
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 1:
                        // The denominator is the ZFCNT3 sum. Example: 40 and 10 give 10 / 40 * 100
                        // = 25.
                        if (EFF2 != 0)
                            e.TotalValue = EFF4 / EFF2 * 100; ;
                        break;
                    case 3:
                        if (EFF1 != 0)
                            e.TotalValue = EFF3 / EFF1 * 100;
                        break;
                }
            }
        }
        /// <summary>
        /// Stock view footer: same four ratios as the main view, in the GY fields. Tag 0 uses
        /// GY08/GY07, tag 1 GY06/GY05, tag 2 GY04/GY03, and tag 3 GY02/GY01.
        /// </summary>
        void stockView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            // All eight GY sums are cleared at each item's Start, so the pairs never carry over
            // between items or recalculations.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                GY01 = 0;
                GY02 = 0;
                GY03 = 0;
                GY04 = 0;
                GY05 = 0;
                GY06 = 0;
                GY07 = 0;
                GY08 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (Tagnum)
                {
                    case 0:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT")))
                            GY07 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT2")))
                            GY08 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT2"));
                        break;
                    case 1:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT3")))
                            GY05 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT3"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT4")))
                            GY06 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT4"));
                        break;
                    case 2:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OKQNT")))
                            GY03 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OKQNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OUTQNT")))
                            GY04 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OUTQNT"));
                        break;
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            GY01 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            GY02 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        break;
                }
            }

            // Each case guards its own denominator, so an item whose first column sums to zero
            // shows no total, while the other items still get theirs.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 0:
                        if (GY07 != 0)
                            e.TotalValue = GY08 / GY07 * 100; ;
                        break;
                    case 1:
                        if (GY05 != 0)
                            e.TotalValue = GY06 / GY05 * 100;
                        break;
                    case 2:
                        if (GY03 != 0)
                            e.TotalValue = GY04 / GY03 * 100;
                        break;
                    case 3:
                        if (GY01 != 0)
                            e.TotalValue = GY02 / GY01 * 100;
                        break;
                }
            }
        }
        /// <summary>
        /// Brand view footer: the same four tag ratios, accumulated in the G5_ fields. Numerators
        /// are G5_08, G5_06, G5_04 and G5_02 for tags 0 to 3.
        /// </summary>
        void brandView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            // The Start phase clears the brand view's sums only. The other views' fields are
            // untouched.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                G5_01 = 0;
                G5_02 = 0;
                G5_03 = 0;
                G5_04 = 0;
                G5_05 = 0;
                G5_06 = 0;
                G5_07 = 0;
                G5_08 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (Tagnum)
                {
                    case 0:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT")))
                            G5_07 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT2")))
                            G5_08 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT2"));
                        break;
                    case 1:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT3")))
                            G5_05 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT3"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT4")))
                            G5_06 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT4"));
                        break;
                    case 2:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OKQNT")))
                            G5_03 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OKQNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OUTQNT")))
                            G5_04 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OUTQNT"));
                        break;
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            G5_01 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            G5_02 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        break;
                }
            }

            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 0:
                        // Example for tag 0: ZFCNT summing to 50 and ZFCNT2 summing to 5 give 5 /
                        // 50 * 100 = 10.
                        if (G5_07 != 0)
                            e.TotalValue = G5_08 / G5_07 * 100;
                        break;
                    case 1:
                        if (G5_05 != 0)
                            e.TotalValue = G5_06 / G5_05 * 100;
                        break;
                    case 2:
                        if (G5_03 != 0)
                            e.TotalValue = G5_04 / G5_03 * 100;
                        break;
                    case 3:
                        if (G5_01 != 0)
                            e.TotalValue = G5_02 / G5_01 * 100;
                        break;
                }
            }
        }
        /// <summary>
        /// Stock detail view footer: the same four tag ratios, in the G6_ fields. The denominators
        /// are G6_07, G6_05, G6_03 and G6_01 for tags 0 to 3.
        /// </summary>
        void stockDetailView_CustomSummaryCalculate(Object sender, CustomSummaryEventArgs e)
        {
            int Tagnum = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
            GridView view = sender as GridView;
            // Keeping separate G6_ fields stops a recalculation in this view from overwriting sums
            // that another view's handler is still using.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                G6_01 = 0;
                G6_02 = 0;
                G6_03 = 0;
                G6_04 = 0;
                G6_05 = 0;
                G6_06 = 0;
                G6_07 = 0;
                G6_08 = 0;
            }

            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (Tagnum)
                {
                    case 0:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT")))
                            G6_07 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT2")))
                            G6_08 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT2"));
                        break;
                    case 1:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT3")))
                            G6_05 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT3"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZFCNT4")))
                            G6_06 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZFCNT4"));
                        break;
                    case 2:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OKQNT")))
                            G6_03 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OKQNT"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "OUTQNT")))
                            G6_04 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "OUTQNT"));
                        break;
                    case 3:
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "ZCRATIO")))
                            G6_01 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "ZCRATIO"));
                        if (!NULL.Contains(view.GetRowCellValue(e.RowHandle, "USERQNT2")))
                            G6_02 += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "USERQNT2"));
                        break;
                }
            }

            // As in the other views, the percentage is only assigned when the column it divides by
            // has a nonzero sum.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (Tagnum)
                {
                    case 0:
                        if (G6_07 != 0)
                            e.TotalValue = G6_08 / G6_07 * 100;
                        break;
                    case 1:
                        if (G6_05 != 0)
                            e.TotalValue = G6_06 / G6_05 * 100;
                        break;
                    case 2:
                        if (G6_03 != 0)
                            e.TotalValue = G6_04 / G6_03 * 100;
                        break;
                    case 3:
                        if (G6_01 != 0)
                            e.TotalValue = G6_02 / G6_01 * 100;
                        break;
                }
            }
        }
        #endregion
    }
}
