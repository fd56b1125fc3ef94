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
        /// <summary>
        /// Each summary item picks a pair of columns through its Tag. Start zeroes the sums,
        /// Calculate adds each row, and Finalize gives the second sum as a percent of the first.
        /// For example, sums of 120 and 30 give 25.
        /// </summary>
        private void gridView1_CustomSummaryCalculate2(object sender, CustomSummaryEventArgs e)
        {
            // The Tag must convert to an int. A Tag outside 0 to 3 adds nothing and leaves
            // TotalValue unset.
            int type  = Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            GridView summaryView = sender as GridView;
            // All eight sums are zeroed here whatever the Tag, but each Tag reads only its own
            // pair in Finalize.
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
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148))))
                        {
                            ei += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532))))
                        {
                            ej += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532)));
                        }
                        break;
                    case 1:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969))))
                        {
                            eg += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568))))
                        {
                            eh += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568)));
                        }
                        break;
                    case 2:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748))))
                        {
                            ec += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724))))
                        {
                            ed += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724)));
                        }
                        break;
                    case 3:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849))))
                        {
                            ee += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824))))
                        {
                            ef += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824)));
                        }
                        break;
                    default:
                        break;
                }
            }
            if (e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                switch (type)
                {
                    case 0:
                        // When the first sum is zero, TotalValue is left alone rather than set to
                        // the infinity or NaN that double division by zero would give.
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

        /// <summary>
        /// This copies the horizontal scroll position onto the view with the matching name so the
        /// two scroll together. It runs on every call and walks all views.
        /// </summary>
        private void gridView2_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < xk.Views.Count; i++)
            {
                if (xk.Views[i].Name == StringTable.Get(1140600487))
                {
                    (xk.Views[i] as GridView).LeftCoord = yo.LeftCoord;
                }
            }

        }

        private void gridView1_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < fe.Views.Count; i++)
            {
                if (fe.Views[i].Name == StringTable.Get(1140600536))
                {
                    (fe.Views[i] as GridView).LeftCoord = gd.LeftCoord;
                }
            }
        }

        private void gridView90_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < hi.Views.Count; i++)
            {
                if (hi.Views[i].Name == StringTable.Get(1140600513))
                {
                    (hi.Views[i] as GridView).LeftCoord = hj.LeftCoord;
                }
            }
        }

        private void gridView4_CustomUnboundColumnData(object sender, EventArgs e)
        {
            for (int i = 0; i < rq.Views.Count; i++)
            {
                if (rq.Views[i].Name == StringTable.Get(1140600556))
                {
                    (rq.Views[i] as GridView).LeftCoord = sx.LeftCoord;
                }
            }
        }

        private void barButtonItem1_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600600), xk);
        }

        private void barButtonItem4_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600636), fe);
        }

        private void barButtonItem6_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600657), fn);
        }

        private void barButtonItem12_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600696), hi);
        }

        private void barButtonItem7_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600731), pj);
        }

        private void barButtonItem8_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600758), rq);
        }

        private void barButtonItem9_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140600788), va);
        }

        private void barButtonItem5_ItemClick(object sender, EventArgs e)
        {
            // show_report runs behind the loading form, and Export follows only on success.
            PluginInterface.FormPlugin.ShowLoading((FLoadingForm.TheProcess)show_report, (FLoadingForm.TheActionIfSucceed)Export);
        }

        private void gridView5_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Only the focused view paints its selected cells blue, so a view that loses focus
            // shows no highlight.
            if (gridView.IsFocusedView && gridView.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        private void gridView3_MouseClick(object sender, MouseEventArgs e)
        {
            // The handler goes on only when _MouseCheck accepts this click on fo.
            if (!PluginInterface._static._MouseCheck(e, fo)) return;

            string xConf_Table = string.Empty;
            // If no data row is focused, GetFocusedDataRow returns null and the indexer throws.
            // The catch treats that as nothing to open.
            try
            {
                xConf_Table = fo.GetFocusedDataRow()[StringTable.Get(1140600813)].ToString();
            }
            catch
            {
                return;
            }

            // A row with an empty value in this column has nothing to open.
            if (xConf_Table == string.Empty) return;

            DataRow xdr = fo.GetFocusedDataRow();
            // The report is reloaded only when OpenExtForm returns true.
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }

        private void MTD_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = fe.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Negative handles, such as group rows, have no DataRow, so they are left before the
            // row is read.
            if (gridView.FocusedRowHandle < 0) return;
            DataRow xdr = gridView.GetFocusedDataRow();
            string xConf_Table = xdr[StringTable.Get(1140600813)].ToString();
            if (xConf_Table == string.Empty) return;
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }
        private void gridView4_MouseClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = xk.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gridView.FocusedRowHandle < 0) return;
            DataRow xdr = gridView.GetFocusedDataRow();
            string xConf_Table = xdr[StringTable.Get(1140600813)].ToString();
            if (xConf_Table == string.Empty) return;
            if (base.OpenExtForm(xConf_Table, xdr[StringTable.Get(1140599839)].ToString()))
            {
                OnRefreshRequested(null, null);
            }
        }
        /// <summary>
        /// The data source is cleared before the table is removed, so nothing stays bound to it.
        /// Remove runs only when the table is present, because DataTableCollection.Remove throws
        /// for a table it doesn't hold.
        /// </summary>
        private void show_report()
        {
            nv.DataSource = null;
            if (reportDataSet.Tables.IndexOf(tableName9) >= 0)
            {
                reportDataSet.Tables.Remove(tableName9);
            }
            // _SearchPermission runs behind the loading form, and _PermissionSources runs only if it succeeds.
            PluginInterface.FormPlugin.ShowLoading((FLoadingForm.TheProcess)_SearchPermission, (FLoadingForm.TheActionIfSucceed)_PermissionSources);
        }
        private void reseve_plan_CheckedChanged(object sender, EventArgs e)
        {
            // The column caption follows the current text of pg.
            nw.Columns[StringTable.Get(1140597280)].Caption = pg.Text;
        }

        private void PM_Click(object sender, EventArgs e)
        {
            // A report needs a value in pg, so a NULL-listed value shows a message and stops.
            if (PluginInterface.FormPlugin.NULL.Contains(pg.EditValue))
            {
                MessageBox.Show(StringTable.Get(1140599815));
                return;
            }
            show_report();
        }

        private void barButtonItem2_ItemClick(object sender, EventArgs e)
        {
            // The print title wraps the trimmed text of pg between two fixed strings.
            PluginInterface.FormPlugin.ShowPrint(nv, StringTable.Get(1140599932) + pg.Text.Trim() + StringTable.Get(1140599939));
        }

        private void barButtonItem3_ItemClick(object sender, EventArgs e)
        {
            PluginInterface.FormPlugin.ToExcel(StringTable.Get(1140599970), nv);
        }

        /// <summary>
        /// This follows the same scheme as gridView1_CustomSummaryCalculate, but each Tag maps to a
        /// different column pair. Tag 0 here uses the pair that Tag 2 uses there, so Tag numbers
        /// can't be moved between the two views unchanged.
        /// </summary>
        private void gridView6_CustomSummaryCalculate2(object sender, CustomSummaryEventArgs e)
        {
            int type = Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            GridView summaryView = sender as GridView;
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
                switch (type)
                {
                    case 0:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748))))
                        {
                            em += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598748)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724))))
                        {
                            en += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598724)));
                        }
                        break;
                    case 1:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849))))
                        {
                            eo += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597849)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824))))
                        {
                            ep += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597824)));
                        }
                        break;
                    case 2:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969))))
                        {
                            eq += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140597969)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568))))
                        {
                            er += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598568)));
                        }
                        break;
                    case 3:
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148))))
                        {
                            es += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598148)));
                        }
                        if (!PluginInterface.FormPlugin.NULL.Contains(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532))))
                        {
                            et += Convert.ToDouble(summaryView.GetRowCellValue(e.RowHandle, StringTable.Get(1140598532)));
                        }
                        break;
                    default:
                        break;
                }
            }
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

        private void barButtonItem10_ItemClick(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            PMainFIFO_OLD frm = new PMainFIFO_OLD();
            frm.Conn = base.Conn;
            frm.ShowDialog();
            frm.Dispose();
        }
        private void MTD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A quick month pick runs from day 1 of the month in the item's Tag to that month's
            // last day. The Tag must hold a DateTime or the cast throws.
            eu = wy;
            DateTime sDate = (DateTime)wy.Tag;
            gv.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            // Adding a month and then taking off a day finds the last day of any month length. For
            // day 1 of a 31-day month, this steps to day 1 of the next month and back to day 31.
            x = gv.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            // For the current month the end is capped at now, so it also carries the current time
            // of day.
            if( x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            gu.EditValue = x;
        }

        private void barButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            eu = wz;
            DateTime sDate = (DateTime)wz.Tag;
            gv.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = gv.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            gu.EditValue = x;
        }

        private void barButtonItem13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            eu = xa;
            DateTime sDate = (DateTime)xa.Tag;
            gv.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = gv.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            gu.EditValue = x;
        }

        private void barButtonItem14_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            eu = xb;
            DateTime sDate = (DateTime)xb.Tag;
            gv.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = gv.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            gu.EditValue = x;
        }

        private void barButtonItem15_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            eu = xc;
            DateTime sDate = (DateTime)xc.Tag;
            gv.EditValue = new DateTime(sDate.Year, sDate.Month, 1);
            DateTime x;
            x = gv.DateTime.AddMonths(1);
            x = x.AddDays(-1);
            if (x > DateTime.Now)
            {
                x = DateTime.Now;
            }
            gu.EditValue = x;
        }

        private void barButtonItem16_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A custom range resets the inputs, focuses the start editor with one character
            // selected at position 5, and then flashes both date editors.
            eu = xd;
            reset();
            gv.Select();
            gv.SelectionStart = 5;
            gv.SelectionLength = 1;
            // The timer is created and its handler attached only once, so repeated clicks don't
            // add handlers.
            if(ev == null)
            {
                ev = new System.Windows.Forms.Timer();
                ev.Interval = 100;
                ev.Tick += Timer1_Tick;
            }
            // A flash already running is not restarted.
            if(!ev.Enabled)
            {
                ev.Start();
            }
        }
        /// <summary>
        /// Picks the current month at start, as a click on its menu item would.
        /// </summary>
        private void buttonclck()
        {
            MTD_ItemClick(wy, null);
        }

        /// <summary>
        /// A custom range starts from today in both date editors.
        /// </summary>
        private void reset()
        {
            gv.EditValue = DateTime.Now;
            gu.EditValue = DateTime.Now;
        }

        /// <summary>
        /// Exports the permission grid once its report has loaded.
        /// </summary>
        private void Export()
        {
            barButtonItem3_ItemClick(null, null);
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            
            // Odd ticks paint yellow and even ticks paint white. Stopping on tick 6 gives three
            // flashes, about 600 ms at the 100 ms interval, and always ends on white.
            ew += 1;
           if(ew % 2 == 1)
            {
               
                gv.BackColor = Color.Yellow;
                gu.BackColor = Color.Yellow;
            }
            else
            {
                gv.BackColor = Color.White;
                gu.BackColor = Color.White;
                if(ew >= 6)
                {
                    // The counter goes back to 0 so the next flash starts with yellow.
                    ew = 0;
                    ev.Stop();
                }
            }

        }

        private void dateEdit_DATES_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DateTime x = gv.DateTime;
            try
            {
                x = Convert.ToDateTime(e.NewValue);
            }
            catch
            {
                x = gv.DateTime;
            }

            // EditValueChanging runs before the new value is committed, so the incoming value is
            // read from e.NewValue. A value that can't be converted falls back to the date already
            // shown. A span over 60 days unchecks mz, and 60 days or less checks it.
            if((gu.DateTime - x ).TotalDays > 60)
            {
                mz.Checked = false;
            }
            else
            {
                mz.Checked = true;
            }
        }

        private void dateEdit_DATEE_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DateTime x = gu.DateTime;
            try
            {
                x = Convert.ToDateTime(e.NewValue);
            }
            catch
            {
                x = gu.DateTime;
            }
            // This is the end-date twin of the check above. It measures the incoming end against
            // the committed start, using the same 60-day limit.
            if ((x - gv.DateTime).TotalDays > 60)
            {
                mz.Checked = false;
            }
            else
            {
                mz.Checked = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // ex is disposed with the form only when disposing is true and ex is not null.
            if (disposing && (ex != null))
            {
                ex.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
