/*
 * Computes ratio totals, as percentages, for grid summary footers, keeps child views scrolled in
 * step with their parent views, and picks a default report date range. Each
 * CalculatePercentSummary handler follows the DevExpress custom-summary cycle: Start zeroes that
 * handler's accumulator fields, Calculate runs once per row and adds two column values into the
 * pair chosen by the summary item's Tag, and Finalize returns the dividend sum over the divisor
 * sum times 100. Handlers A to F share that logic, B with only tags 1 and 3, but each writes only
 * its own fields, so items bound to different handlers never mix totals. InitializeDateRange reads
 * the latest VAT date of the group in companyLookUp and sets startDateEdit and endDateEdit from
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;

namespace Sto_Product_Report
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Running totals for the percent summaries. The letter names the handler that owns the
        /// field. The digit, or Common for tag 3, names the Tag the field serves. Base accumulates
        /// the divisor column and Value the dividend column. The fields hold meaningful numbers
        /// only between a Start and the matching Finalize of one summary item.
        /// </summary>
        private double SumA0Base;
        private double SumA0Value;
        private double SumA1Base;
        private double SumA1Value;
        private double SumA2Base;
        private double SumA2Value;
        private double SumACommonBase;
        private double SumACommonValue;
        /// <summary>
        /// Group B has fields only for tag 1 and tag 3, matching the two cases
        /// CalculatePercentSummaryB handles.
        /// </summary>
        private double SumB1Base;
        private double SumB1Value;
        private double SumBCommonBase;
        private double SumBCommonValue;
        private double SumC0Base;
        private double SumC0Value;
        private double SumC1Base;
        private double SumC1Value;
        private double SumC2Base;
        private double SumC2Value;
        private double SumCCommonBase;
        private double SumCCommonValue;
        private double SumD0Base;
        private double SumD0Value;
        private double SumD1Base;
        private double SumD1Value;
        private double SumD2Base;
        private double SumD2Value;
        private double SumDCommonBase;
        private double SumDCommonValue;
        private double SumE0Base;
        private double SumE0Value;
        private double SumE1Base;
        private double SumE1Value;
        private double SumE2Base;
        private double SumE2Value;
        private double SumECommonBase;
        private double SumECommonValue;
        private double SumF0Base;
        private double SumF0Value;
        private double SumF1Base;
        private double SumF1Value;
        private double SumF2Base;
        private double SumF2Value;
        private double SumFCommonBase;
        private double SumFCommonValue;
        #region Event
        private void HandleFormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Sets the report range from data for the group in companyLookUp. The start follows the
        /// group's latest VAT date but is clamped, and the end is always the current time. The
        /// query result is read back from lookupData under the table name Report.
        /// </summary>
        void InitializeDateRange(object sender, EventArgs e)
        {
            // The group id from companyLookUp filters both branches of the inner query through
            // product.pdt_group.
            DBRes.AddParam(new System.Data.SqlClient.SqlParameter("@pd_group", SqlDbType.Int)).Value = companyLookUp.EditValue;
            DBRes.Fill(lookupData, "SELECT getdate()-30 AS vat_bdate, getdate() AS vat_edate UNION	SELECT MAX(x.vat_bdate)  AS vat_bdate, MAX(x.vat_edate) AS vat_edate FROM ( SELECT vat.vat_date AS vat_bdate, vat.vat_date AS vat_edate FROM vat_transaction_tmp AS vat  INNER JOIN product ON vat.pdt_code = product.pdt_code WHERE product.pdt_group=@pd_group UNION ALL SELECT vat.vat_bdate AS vat_bdate, vat.vat_edate AS vat_edate	FROM vat_monthly_tmp AS vat INNER JOIN product ON vat.pdt_code = product.pdt_code	WHERE product.pdt_group=@pd_group) x", "Report");
            // The UNION comes back in no set order: the fixed current-date row, and the group's last
            // transaction date, which is NULL when the group has none and earlier than now otherwise.
            DataRow[] dates = lookupData.Tables["Report"].Select("vat_edate IS NOT NULL", "vat_edate");
            // Sorting by vat_edate ascending puts the group's latest date first and the
            // current-date row second. More than one dated row therefore means the group has a
            // latest date to start from.
            if (dates.Length > 1)
            {
                // Starts one day after that latest date. Example: a latest date 10 days ago gives
                // a start 9 days ago. A latest date 45 days ago gives a start 44 days ago, which
                // the check below then replaces.
                this.startDateEdit.EditValue = Convert.ToDateTime(dates[0]["vat_edate"]).AddDays(1);
                //ย้อนหลังไม่เกิน 30 วัน
                if ((System.DateTime.Now - this.startDateEdit.DateTime).TotalDays > 30)
                {
                    // In the 44-day example the start becomes exactly 30 days before now, carrying
                    // the current time of day.
                    this.startDateEdit.EditValue = System.DateTime.Now.AddDays(-30);
                }
            }
            else
            {
                // Only one dated row came back, so the group has no dated data and the range
                // covers the last seven days.
                this.startDateEdit.EditValue = System.DateTime.Now.AddDays(-7);
            }
            this.endDateEdit.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Percent footer for summary items bound to handler A. Tag 0 divides biscuit_flour by
        /// corn_flour, tag 1 divides sc_scrap by snack_sales, tag 2 divides bison_scrap by
        /// biscuit_sales, and tag 3 divides asrap by all_sales. Each tag sums into its own pair of
        /// A fields, and handlers C, D, E and F use the same tags and column pairs.
        /// </summary>
        private void CalculatePercentSummaryA(object sender, CustomSummaryEventArgs e)
        {
            // The summary item's Tag selects the pair. Convert.ToInt32 turns a null Tag into 0,
            // and a Tag that cannot convert to an int throws here. A Tag outside 0 to 3 matches no
            // case in any switch, so that item never gets a total from this handler.
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            // The sender must be a GridView, because in the Calculate step view is used without a
            // null check.
            var view = sender as GridView;

            // Start zeroes all four A pairs, not only the one for ii. Two items on this handler
            // therefore must not be calculated interleaved; each has to run Start through Finalize
            // before the next begins.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumA2Base = 0;
                SumA2Value = 0;
                SumACommonBase = 0;
                SumACommonValue = 0;
                SumA1Base = 0;
                SumA1Value = 0;
                SumA0Base = 0;
                SumA0Value = 0;
            }
            // Called once per row. Values found in FormPlugin.NULL are skipped, so an empty cell
            // adds nothing to either sum; any other value must convert to double. Base and value
            // are checked separately, so a row may add to one sum and not the other.
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 0:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "corn_flour")))
                            SumA0Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "corn_flour"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_flour")))
                            SumA0Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_flour"));
                        break;
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumA1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumA1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 2:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_sales")))
                            SumA2Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "bison_scrap")))
                            SumA2Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "bison_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumACommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumACommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Finalize returns Value / Base * 100. Example for tag 1: snack_sales 120 and 80 sum
            // to 200, sc_scrap 9 and 6 sum to 15, and the footer shows 7.5. A zero base sum leaves
            // TotalValue unassigned instead of producing Infinity or NaN; this covers an empty
            // group and values that cancel out, such as 5 and -5.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 0:
                        if (SumA0Base != 0)
                        {
                            e.TotalValue = (SumA0Value / SumA0Base) * 100;
                        }
                        break;
                    case 1:
                        if (SumA1Base != 0)
                        {
                            e.TotalValue = (SumA1Value / SumA1Base) * 100;
                        }
                        break;
                    case 2:
                        if (SumA2Base != 0)
                        {
                            e.TotalValue = (SumA2Value / SumA2Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumACommonBase != 0)
                        {
                            e.TotalValue = (SumACommonValue / SumACommonBase) * 100;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Percent footer for handler B. It uses the same column pairs as A, but only for tag 1
        /// (sc_scrap over snack_sales) and tag 3 (asrap over all_sales). Items tagged 0 or 2 on
        /// this handler reach no case and get no total.
        /// </summary>
        private void CalculatePercentSummaryB(object sender, CustomSummaryEventArgs e)
        {
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            var view = sender as GridView;

            // Only the two B pairs exist and both are zeroed together, so B items also have to run
            // one at a time.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumBCommonBase = 0;
                SumBCommonValue = 0;
                SumB1Base = 0;
                SumB1Value = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumB1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumB1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumBCommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumBCommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Same rule as A: Value / Base * 100 when the base sum is non-zero, otherwise no
            // total.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 1:
                        if (SumB1Base != 0)
                        {
                            e.TotalValue = (SumB1Value / SumB1Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumBCommonBase != 0)
                        {
                            e.TotalValue = (SumBCommonValue / SumBCommonBase) * 100;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Percent footer for handler C. It uses the same four tags and column pairs as A but sums
        /// into the C fields, so C totals never mix with A totals.
        /// </summary>
        private void CalculatePercentSummaryC(object sender, CustomSummaryEventArgs e)
        {
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            var view = sender as GridView;

            // Zeroes all C pairs at Start, with the same one-item-at-a-time requirement as A.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumC2Base = 0;
                SumC2Value = 0;
                SumCCommonBase = 0;
                SumCCommonValue = 0;
                SumC1Base = 0;
                SumC1Value = 0;
                SumC0Base = 0;
                SumC0Value = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 0:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "corn_flour")))
                            SumC0Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "corn_flour"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_flour")))
                            SumC0Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_flour"));
                        break;
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumC1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumC1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 2:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_sales")))
                            SumC2Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "bison_scrap")))
                            SumC2Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "bison_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumCCommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumCCommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Example for tag 2: biscuit_sales summing to 0 with bison_scrap summing to 4 leaves
            // the footer without a total. biscuit_sales 400 with bison_scrap 4 gives 1.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 0:
                        if (SumC0Base != 0)
                        {
                            e.TotalValue = (SumC0Value / SumC0Base) * 100;
                        }
                        break;
                    case 1:
                        if (SumC1Base != 0)
                        {
                            e.TotalValue = (SumC1Value / SumC1Base) * 100;
                        }
                        break;
                    case 2:
                        if (SumC2Base != 0)
                        {
                            e.TotalValue = (SumC2Value / SumC2Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumCCommonBase != 0)
                        {
                            e.TotalValue = (SumCCommonValue / SumCCommonBase) * 100;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Percent footer for handler D, repeating A's logic over the D fields with the same four
        /// Tag values and column pairs.
        /// </summary>
        private void CalculatePercentSummaryD(object sender, CustomSummaryEventArgs e)
        {
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            var view = sender as GridView;

            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumD2Base = 0;
                SumD2Value = 0;
                SumDCommonBase = 0;
                SumDCommonValue = 0;
                SumD1Base = 0;
                SumD1Value = 0;
                SumD0Base = 0;
                SumD0Value = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 0:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "corn_flour")))
                            SumD0Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "corn_flour"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_flour")))
                            SumD0Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_flour"));
                        break;
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumD1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumD1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 2:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_sales")))
                            SumD2Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "bison_scrap")))
                            SumD2Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "bison_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumDCommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumDCommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Example for tag 3: all_sales 500 and asrap 25 give (25 / 500) * 100 = 5. Only the
            // base sum is tested, so asrap summing to 0 still yields 0 rather than no total.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 0:
                        if (SumD0Base != 0)
                        {
                            e.TotalValue = (SumD0Value / SumD0Base) * 100;
                        }
                        break;
                    case 1:
                        if (SumD1Base != 0)
                        {
                            e.TotalValue = (SumD1Value / SumD1Base) * 100;
                        }
                        break;
                    case 2:
                        if (SumD2Base != 0)
                        {
                            e.TotalValue = (SumD2Value / SumD2Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumDCommonBase != 0)
                        {
                            e.TotalValue = (SumDCommonValue / SumDCommonBase) * 100;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Percent footer for handler E, repeating A's cycle with the E fields and the same
        /// tag-to-column mapping.
        /// </summary>
        private void CalculatePercentSummaryE(object sender, CustomSummaryEventArgs e)
        {
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            var view = sender as GridView;

            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumE2Base = 0;
                SumE2Value = 0;
                SumECommonBase = 0;
                SumECommonValue = 0;
                SumE1Base = 0;
                SumE1Value = 0;
                SumE0Base = 0;
                SumE0Value = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 0:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "corn_flour")))
                            SumE0Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "corn_flour"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_flour")))
                            SumE0Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_flour"));
                        break;
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumE1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumE1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 2:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_sales")))
                            SumE2Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "bison_scrap")))
                            SumE2Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "bison_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumECommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumECommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Signs pass through unchanged. Example for tag 0: corn_flour 50 with biscuit_flour -5
            // gives -10, and a base of -50 with a value of 5 also gives -10.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 0:
                        if (SumE0Base != 0)
                        {
                            e.TotalValue = (SumE0Value / SumE0Base) * 100;
                        }
                        break;
                    case 1:
                        if (SumE1Base != 0)
                        {
                            e.TotalValue = (SumE1Value / SumE1Base) * 100;
                        }
                        break;
                    case 2:
                        if (SumE2Base != 0)
                        {
                            e.TotalValue = (SumE2Value / SumE2Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumECommonBase != 0)
                        {
                            e.TotalValue = (SumECommonValue / SumECommonBase) * 100;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Percent footer for handler F, repeating A's logic and keeping its sums in the F fields.
        /// </summary>
        private void CalculatePercentSummaryF(object sender, CustomSummaryEventArgs e)
        {
            var ii = Convert.ToInt32(((GridSummaryItem)e.Item).Tag);
            var view = sender as GridView;

            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                SumF2Base = 0;
                SumF2Value = 0;
                SumFCommonBase = 0;
                SumFCommonValue = 0;
                SumF1Base = 0;
                SumF1Value = 0;
                SumF0Base = 0;
                SumF0Value = 0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (ii)
                {
                    case 0:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "corn_flour")))
                            SumF0Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "corn_flour"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_flour")))
                            SumF0Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_flour"));
                        break;
                    case 1:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "snack_sales")))
                            SumF1Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "snack_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "sc_scrap")))
                            SumF1Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "sc_scrap"));
                        break;
                    case 2:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "biscuit_sales")))
                            SumF2Base += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "biscuit_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "bison_scrap")))
                            SumF2Value += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "bison_scrap"));
                        break;
                    case 3:
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "all_sales")))
                            SumFCommonBase += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "all_sales"));
                        if (!FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, "asrap")))
                            SumFCommonValue += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, "asrap"));
                        break;
                }
            }
            // Example for tag 1 where a NULL cell was skipped: snack_sales summing to 100 over two
            // rows and sc_scrap 3 from the one row that had it give 3.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (ii)
                {
                    case 0:
                        if (SumF0Base != 0)
                        {
                            e.TotalValue = (SumF0Value / SumF0Base) * 100;
                        }
                        break;
                    case 1:
                        if (SumF1Base != 0)
                        {
                            e.TotalValue = (SumF1Value / SumF1Base) * 100;
                        }
                        break;
                    case 2:
                        if (SumF2Base != 0)
                        {
                            e.TotalValue = (SumF2Value / SumF2Base) * 100;
                        }
                        break;
                    case 3:
                        if (SumFCommonBase != 0)
                        {
                            e.TotalValue = (SumFCommonValue / SumFCommonBase) * 100;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Copies mainView's horizontal scroll offset to every view in mainGrid.Views named View11,
        /// so those views' columns stay lined up with mainView as it scrolls. It searches by name
        /// on each call, so views added since an earlier call are included too.
        /// </summary>
        private void SyncMainViewScroll(object sender, EventArgs e)
        {
            for (int i = 0; i < mainGrid.Views.Count; i++)
            {
                // A view with this name must be a GridView, since the result of the as cast is
                // used directly.
                if (mainGrid.Views[i].Name == "View11")
                {
                    (mainGrid.Views[i] as GridView).LeftCoord = mainView.LeftCoord;
                }
            }

        }

        /// <summary>
        /// Does the same for ledgerGrid: each view named View12 takes ledgerView's horizontal
        /// offset.
        /// </summary>
        private void SyncLedgerViewScroll(object sender, EventArgs e)
        {
            for (int i = 0; i < ledgerGrid.Views.Count; i++)
            {
                if (ledgerGrid.Views[i].Name == "View12")
                {
                    (ledgerGrid.Views[i] as GridView).LeftCoord = ledgerView.LeftCoord;
                }
            }
        }
        #endregion
    }
}
