using PluginInterface;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Sto_Product_Report {
    partial class PMain {
        private void SyncPivotViewScroll(object sender, EventArgs e) {
            for (int i = 0; i < pivotGrid.Views.Count; i++) {
                if (pivotGrid.Views[i].Name == "bandedGridView1") {
                    (pivotGrid.Views[i] as DevExpress.XtraGrid.Views.Grid.GridView).LeftCoord = extraView.LeftCoord;
                }
            }
        }
        private void PrintMainGrid(object sender, EventArgs e) {
            ShowPrint(mainGrid, "플러그인명", System.Drawing.Printing.PaperKind.A4Rotated);
        }
        private void ExportMainGridToExcel(object sender, EventArgs e) {
            ToExcel("생산요청서", mainGrid);
        }
        private void ExportDetailGridToExcel(object sender, EventArgs e) {
            ToExcel("수금정리표", detailGrid);
        }
        private void ExportHistoryGridToExcel(object sender, EventArgs e) {
            ToExcel("수주정리표", SecondGridControl);
        }
        private void ExportArchiveGridToExcel(object sender, EventArgs e) {
            ToExcel("출고정리", archiveGrid);
        }
        private void ExportPivotGridToExcel(object sender, EventArgs e) {
            ToExcel("생산정리[조갑]", pivotGrid);
        }
        private void ExportTotalsGridToExcel(object sender, EventArgs e) {
            ToExcel("합계정리", reportGrid);
        }
        private void RunWithLoading(object sender, EventArgs e) {
            ShowLoading(new FLoadingForm.TheProcess(LoadReportData2), new FLoadingForm.TheActionIfSucceed(BindGrid));
        }
        private void HighlightFocusedCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view.IsFocusedView && view.IsCellSelected(e.RowHandle, e.Column)) {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }
        private void OpenRowFromMouse(object sender, MouseEventArgs e) {
            if (!_static._MouseCheck(e, mainView)) return;

            string FmName = string.Empty;
            try {
                FmName = mainView.GetFocusedDataRow()["FormName"].ToString();
            } catch {
                return;
            }
            if (FmName == string.Empty) return;

            DataRow r = mainView.GetFocusedDataRow();
            if (OpenExtForm(FmName, r["BarCode"].ToString())) {
                OnRefreshRequested(null, null);
            }

        }

        private void OpenFocusedRow(object sender, EventArgs e) {
            var view = this.mainGrid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view.FocusedRowHandle < 0) return;
            DataRow r = view.GetFocusedDataRow();
            string FmName = r["FormName"].ToString();
            if (FmName == string.Empty) return;
            if (OpenExtForm(FmName, r["BarCode"].ToString())) {
                OnRefreshRequested(null, null);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
