/*
 * Event handlers for a report form plugin built on DevExpress grids and ribbon items. Custom
 * summaries sum two columns per row for the summary item's Tag and report the second sum as a
 * percentage of the first. Other handlers keep detail views scrolled horizontally with their main
 * view, export or print grids, open an external form for the focused row and refresh when that
 * form reports success, and set the date range from month menu items. The summary fields,
 * selectedMenuItem, blinkTimer and blinkCount are shared across these handlers. show_report loads
 * its data behind a loading form and fills its sources only after that load succeeds.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTab;
using PluginInterface;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.Data;


namespace Sto_Product_Report
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        private void gridView1_CustomSummaryCalculate2(object sender, CustomSummaryEventArgs e)
        {
            // The Tag picks which column pair this summary item adds up. Convert.ToInt32 of a null
            // Tag gives 0, so an untagged item runs as case 0, and a Tag outside 0 to 3 only
            // reaches the default branches and leaves TotalValue unset.
            int type  = Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            GridView view = sender as GridView;
            // Start clears all eight accumulators, not just the pair for this Tag, so every
            // summary pass begins from zero whichever item came before it.
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                ec = 0.0;
                ed = 0.0;
                ee = 0.0;
                ef = 0.0;


                eg = 0.0;
                eh = 0.0;
                ei = 0.0;
                ej = 0.0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                switch (type)
                {
                    case 0:
                        // A cell whose value is in the plugin's NULL list is skipped rather than
                        // converted, so it adds nothing to either sum. The two columns are checked
                        // apart, so a row can add to one sum and not the other.
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148))))
                        {
                            ei += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532))))
                        {
                            ej += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532)));
                        }
                        break;
                    case 1:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969))))
                        {
                            eg += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568))))
                        {
                            eh += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568)));
                        }
                        break;
                    case 2:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748))))
                        {
                            ec += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724))))
                        {
                            ed += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724)));
                        }
                        break;
                    case 3:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849))))
                        {
                            ee += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824))))
                        {
                            ef += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824)));
                        }
                        break;
                    default:
                        break;
                }
            }
            // Finalize turns the two sums into a percentage. For example, a first sum of 200 and a
            // second sum of 50 give 50 / 200 * 100 = 25.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (type)
                {
                    case 0:
                        // With a first sum of zero the division is skipped and TotalValue keeps
                        // whatever the grid already holds, which avoids a division by zero or an
                        // infinite result.
                        if (ei != 0)
                            e.TotalValue = ej / ei * 100;
                        break;
                    case 1:
                        if (eg != 0)
                            e.TotalValue = eh / eg * 100;
                        break;
                    case 2:
                        if (ec != 0)
                            e.TotalValue = ed / ec * 100;
                        break;
                    case 3:
                        if (ee != 0)
                            e.TotalValue = ef / ee * 100;
                        break;


                    default:
                        break;
                }
            }
        }

        private void SyncClaimViewScroll(object sender, EventArgs e)
        {
            // Every view in claimGrid whose name matches the fixed string gets claimView's
            // horizontal scroll position. Views with other names are left alone.
            for (int i = 0; i < claimGrid.Views.Count; i++)
            {
                if (claimGrid.Views[i].Name == StringTable.Get(1140600487))
                {
                    (claimGrid.Views[i] as GridView).LeftCoord = claimView.LeftCoord;
                }
            }

        }

        /// <summary>
        /// In spite of its name, this handler does no unbound column work. It copies mainView's
        /// horizontal scroll offset to the matching named views of mainGrid, the same way
        /// SyncClaimViewScroll does for claimGrid.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < mainGrid.Views.Count; i++)
            {
                if (mainGrid.Views[i].Name == StringTable.Get(1140600536))
                {
                    (mainGrid.Views[i] as GridView).LeftCoord = mainView.LeftCoord;
                }
            }
        }

        /// <summary>
        /// Applies the same scroll copy as above, here from ledgerView to the matching named views
        /// of ledgerGrid.
        /// </summary>
        private void gridView90_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < ledgerGrid.Views.Count; i++)
            {
                if (ledgerGrid.Views[i].Name == StringTable.Get(1140600513))
                {
                    (ledgerGrid.Views[i] as GridView).LeftCoord = ledgerView.LeftCoord;
                }
            }
        }

        /// <summary>
        /// Applies the same scroll copy again, from stockView to the matching named views of
        /// stockGrid.
        /// </summary>
        private void gridView4_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < stockGrid.Views.Count; i++)
            {
                if (stockGrid.Views[i].Name == StringTable.Get(1140600556))
                {
                    (stockGrid.Views[i] as GridView).LeftCoord = stockView.LeftCoord;
                }
            }
        }

        /// <summary>
        /// Each export handler passes one grid and its own fixed title string to ToExcel, and
        /// nothing else.
        /// </summary>
        private void ExportClaimGridToExcel(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600600), claimGrid);
        }

        private void barButtonItem4_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600636), mainGrid);
        }

        private void barButtonItem6_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600657), detailGrid);
        }

        private void barButtonItem12_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600696), ledgerGrid);
        }

        private void barButtonItem7_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600731), summaryGrid);
        }

        private void barButtonItem8_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600758), stockGrid);
        }

        private void barButtonItem9_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600788), brandGrid);
        }

        /// <summary>
        /// Runs show_report behind the loading form. Export runs only if show_report succeeds, so
        /// the permission grid is written out only after the report has been started.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ShowLoading((FLoadingForm.TheProcess)show_report, (FLoadingForm.TheActionIfSucceed)Export);
        }

        private void gridView5_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Cells are painted blue with white text only while they are selected in the view that
            // has focus. Cells in any other state keep their normal appearance.
            if (gridView.IsFocusedView && gridView.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        private void gridView3_MouseClick(object sender, MouseEventArgs e)
        {
            // The handler goes on only when _MouseCheck accepts this click on detailView.
            if (!PluginInterface._static._MouseCheck(e, detailView)) return;

            string xConf_Table = string.Empty;
            try
            {
                // The focused row's table name is read inside a try block. If there is no focused
                // row or the column does not exist, the exception is swallowed and the click does
                // nothing.
                xConf_Table = detailView.GetFocusedDataRow()[StringTable.Get(1140600813)].ToString();
            }
            catch
            {
                return;
            }

            // A DBNull cell turns into an empty string through ToString, so rows with no table
            // name stop here as well.
            if (xConf_Table == string.Empty) return;

            DataRow xdr = detailView.GetFocusedDataRow();
            // The grid is refreshed only when OpenExtForm returns true. A form that is closed
            // without a change leaves the data as it is.
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }

        private void MTD_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = mainGrid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            // A negative handle means there is no usable data row, either because nothing is
            // focused or because the focus is on a group row, so the handler returns before
            // GetFocusedDataRow is read.
            if (gridView.FocusedRowHandle < 0) return;
            DataRow xdr = gridView.GetFocusedDataRow();
            // Unlike the mouse-click handler, these lines have no try block, so the column must
            // exist in the focused row's table.
            string xConf_Table = xdr[StringTable.Get(1140600813)].ToString();
            if (xConf_Table == string.Empty) return;
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }
        private void OpenClaimRow(object sender, EventArgs e)
        {
            // Works the same way as MTD_Click, but on the view that has focus in claimGrid.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = claimGrid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView.FocusedRowHandle < 0) return;
            DataRow xdr = gridView.GetFocusedDataRow();
            string xConf_Table = xdr[StringTable.Get(1140600813)].ToString();
            if (xConf_Table == string.Empty) return;
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }
        private void show_report()
        {
            // The grid is unbound first so that it no longer points at permissionTable when that
            // table is removed from the DataSet.
            permissionGrid.DataSource = null;
            // DataTableCollection.Remove throws if the table does not belong to the collection, so
            // the IndexOf check allows show_report to run both on the first load and when it runs
            // again.
            if (reportDataSet.Tables.IndexOf(permissionTable) >= 0)
            {
                reportDataSet.Tables.Remove(permissionTable);
            }
            // _SearchPermission runs behind the loading form, and _PermissionSources runs only if it succeeds.
            PluginInterface.FormPlugin.ShowLoading((FLoadingForm.TheProcess)_SearchPermission, (FLoadingForm.TheActionIfSucceed)_PermissionSources);
        }
        private void reseve_plan_CheckedChanged(object sender, EventArgs e)
        {
            // The column caption follows the current text of warehouseLookUp.
            permissionView.Columns[StringTable.Get(1140597280)].Caption = warehouseLookUp.Text;
        }

        private void PM_Click(object sender, EventArgs e)
        {
            // A report needs a value in warehouseLookUp, so a NULL-listed value shows a message and
            // stops.
            if (PluginInterface.FormPlugin.NULL.Contains(warehouseLookUp.EditValue))
            {
                MessageBox.Show(StringTable.Get(1140599815));
                return;
            }
            show_report();
        }

        private void PrintPermissionGrid(object sender, EventArgs e)
        {
            // The print title wraps the trimmed text of warehouseLookUp between two fixed strings.
            PluginInterface.FormPlugin.ShowPrint(permissionGrid, StringTable.Get(1140599932) + warehouseLookUp.Text.Trim() + StringTable.Get(1140599939));
        }

        private void ExportPermissionGridToExcel(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140599970), permissionGrid);
        }

        /// <summary>
        /// This follows the same scheme as gridView1_CustomSummaryCalculate2, but each Tag maps to a
        /// different column pair. Tag 0 here uses the pair that Tag 2 uses there, so Tag numbers
        /// can't be moved between the two views unchanged.
        /// </summary>
        private void gridView6_CustomSummaryCalculate2(object sender, CustomSummaryEventArgs e)
        {
            // The accumulator fields em to et belong to this handler alone, so summaries in this
            // view and in gridView1's view do not share running totals.
            int type = Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            GridView view = sender as GridView;
            if (e.SummaryProcess == CustomSummaryProcess.Start)
            {
                em = 0.0;
                en = 0.0;
                eo = 0.0;
                ep = 0.0;


                eq = 0.0;
                er = 0.0;
                es = 0.0;
                et = 0.0;
            }
            if (e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // The Tag mapping is reversed compared with gridView1's handler. Tag 0 here uses
                // the pair of Tag 2 there, Tag 1 uses the pair of Tag 3, Tag 2 uses the pair of
                // Tag 1, and Tag 3 uses the pair of Tag 0.
                switch (type)
                {
                    case 0:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748))))
                        {
                            em += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724))))
                        {
                            en += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724)));
                        }
                        break;
                    case 1:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849))))
                        {
                            eo += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824))))
                        {
                            ep += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824)));
                        }
                        break;
                    case 2:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969))))
                        {
                            eq += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568))))
                        {
                            er += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568)));
                        }
                        break;
                    case 3:
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148))))
                        {
                            es += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532))))
                        {
                            et += Convert.ToDouble(view.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532)));
                        }
                        break;
                    default:
                        break;
                }
            }
            // Finalize uses the same percentage rule as before. A zero first sum leaves TotalValue
            // unset.
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (type)
                {
                    case 0:
                        if (em != 0)
                            e.TotalValue = en / em * 100;
                        break;
                    case 1:
                        if (eo != 0)
                            e.TotalValue = ep / eo * 100;
                        break;
                    case 2:
                        if (eq != 0)
                            e.TotalValue = er / eq * 100;
                        break;
                    case 3:
                        if (es != 0)
                            e.TotalValue = et / es * 100;
                        break;

                    default:
                        break;
                }
            }
        }

        private void OpenFifoScreen(object sender, EventArgs e)
        {
            PMainFIFO_OLD frm = new PMainFIFO_OLD();
            frm.Conn = base.Conn;
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns. The connection is passed in before the form is shown.
            frm.Dispose();
        }
        /// <summary>
        /// The menu item's Tag must hold a boxed DateTime. A null Tag or a Tag of any other type
        /// makes the cast throw.
        /// </summary>
        private void MTD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = currentMonthItem;
            DateTime sDate = (DateTime)currentMonthItem.Tag;
            // Only the year and month of the Tag are kept, so the range always starts on the first
            // day of that month.
            startDateEdit.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            // Adding one month and then going back one day gives the last day of the month. For a
            // Tag on the 17th of a 30-day month, the start is the 1st, adding a month gives the
            // 1st of the next month, and going back a day gives the 30th.
            x = startDateEdit.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            // For the month that is still running, the end is capped at the current moment. That
            // cap includes the time of day, so the end never lies in the future.
            if( x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            endDateEdit.EditValue = x;
        }

        /// <summary>
        /// This handler and the three after it repeat MTD_ItemClick, each for its own menu item and
        /// the DateTime held in that item's Tag.
        /// </summary>
        private void previousMonthItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = previousMonthItem1;
            DateTime sDate = (DateTime)previousMonthItem1.Tag;
            startDateEdit.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = startDateEdit.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            endDateEdit.EditValue = x;
        }

        private void previousMonthItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = previousMonthItem2;
            DateTime sDate = (DateTime)previousMonthItem2.Tag;
            startDateEdit.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = startDateEdit.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            endDateEdit.EditValue = x;
        }

        private void previousMonthItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = previousMonthItem3;
            DateTime sDate = (DateTime)previousMonthItem3.Tag;
            startDateEdit.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = startDateEdit.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            endDateEdit.EditValue = x;
        }

        private void previousMonthItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = previousMonthItem4;
            DateTime sDate = (DateTime)previousMonthItem4.Tag;
            startDateEdit.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = startDateEdit.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            endDateEdit.EditValue = x;
        }

        private void customRangeItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            selectedMenuItem = customRangeItem;
            ResetDates();
            // The editor gets focus with one character selected at position 5. Where that
            // character falls depends on the editor's display format.
            startDateEdit.Select();
            startDateEdit.SelectionStart = 5;
            startDateEdit.SelectionLength = 1;
            // The timer is created once and its Tick handler is attached only that one time. Later
            // clicks reuse it, so the handler is never attached twice.
            if(blinkTimer == null)
            {
                blinkTimer = new System.Windows.Forms.Timer();
                blinkTimer.Interval = 100;
                blinkTimer.Tick += blinkTimer_Tick;
            }
            // If the timer is already running, it is not started again, so a click during a blink
            // lets the current cycle finish.
            if(!blinkTimer.Enabled)
            {
                blinkTimer.Start();
            }
        }
        /// <summary>
        /// Picks the current month at start, as a click on its menu item would.
        /// </summary>
        private void SelectCurrentMonth()
        {
            // Passes null event arguments, which MTD_ItemClick never reads.
            MTD_ItemClick(currentMonthItem, null);
        }

        /// <summary>
        /// A custom range starts from today in both date editors.
        /// </summary>
        private void ResetDates()
        {
            startDateEdit.EditValue = DateTime.Now;
            endDateEdit.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Exports the permission grid once its report has loaded.
        /// </summary>
        private void Export()
        {
            ExportPermissionGridToExcel(null, null);
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            
            // Odd ticks paint both editors yellow and even ticks paint them white. Over ticks 1 to
            // 6 this gives yellow, white, yellow, white, yellow, white, which is three flashes
            // over about 600 ms at the 100 ms interval.
            blinkCount += 1;
           if(blinkCount % 2 == 1)
            {
               
                startDateEdit.BackColor = Color.Yellow;
                endDateEdit.BackColor = Color.Yellow;
            }
            else
            {
                startDateEdit.BackColor = Color.White;
                endDateEdit.BackColor = Color.White;
                // The timer stops only on a white tick, so the editors end up white. The count
                // goes back to zero so the next click runs the full six ticks.
                if(blinkCount >= 6)
                {
                    blinkCount = 0;
                    blinkTimer.Stop();
                }
            }

        }

        private void dateEdit_DATES_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DateTime x = startDateEdit.DateTime;
            try
            {
                // Convert.ToDateTime of a null value gives DateTime.MinValue and does not throw. A
                // cleared start date therefore makes the span very large, and onlyActiveCheck is
                // unchecked.
                x = Convert.ToDateTime(e.NewValue);
            }
            catch
            {
                x = startDateEdit.DateTime;
            }

            // EditValueChanging runs before the new value is committed, so the incoming value is
            // read from e.NewValue. A value that can't be converted falls back to the date already
            // shown. A span over 60 days unchecks onlyActiveCheck, and 60 days or less checks it.
            if((endDateEdit.DateTime - x ).TotalDays > 60)
            {
                onlyActiveCheck.Checked = false;
            }
            else
            {
                onlyActiveCheck.Checked = true;
            }
        }

        private void dateEdit_DATEE_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DateTime x = endDateEdit.DateTime;
            try
            {
                // The new end date is read from e.NewValue, with the current end date as the
                // fallback. A cleared end date turns into DateTime.MinValue, which gives a
                // negative span, so onlyActiveCheck is checked.
                x = Convert.ToDateTime(e.NewValue);
            }
            catch
            {
                x = endDateEdit.DateTime;
            }
            // The same 60-day rule as the start editor, measured from the committed start date. A
            // span of exactly 60 days keeps the box checked, and 61 days unchecks it.
            if ((x - startDateEdit.DateTime).TotalDays > 60)
            {
                onlyActiveCheck.Checked = false;
            }
            else
            {
                onlyActiveCheck.Checked = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed with the form only when disposing is true and components is not
            // null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths, including when disposing is false, so the base form
            // always releases its own part.
            base.Dispose(disposing);
        }
    }
}
