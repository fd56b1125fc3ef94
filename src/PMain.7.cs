using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PluginInterface;
namespace Sto_Product_Report
{
    public partial class PMain : FormPlugin
    {
        DataSet reportData = new DataSet();
        DataSet ReportData = new DataSet();

        #region "Tables"

        private string masterTableName = "Master";
        private string detailTableName = "Master Map";
        private string ledgerTableName = "Master Damte";
        private string summaryTableName = "Sifir Çıcaklar";
        private string stockTableName = "S";
        private string warehouseTableName = "uw";
        private string extraTableName = "Warehouses";

        #endregion


        public PMain()
        {
            InitializeComponent();
                        
            refreshButton.Image = (Image)_static.rm.GetObject("print");
            searchButton.Image = (Image)_static.rm.GetObject("magnifier");
            addButton.Image = (Image)_static.rm.GetObject("excel");
            editButton.Image = (Image)_static.rm.GetObject("excel");
            deleteButton.Image = (Image)_static.rm.GetObject("excel");
            printButton.Image = (Image)_static.rm.GetObject("excel");
            exportButton.Image = (Image)_static.rm.GetObject("excel");
            helpButton.Image = (Image)_static.rm.GetObject("excel");
            MainBandedView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            MainBandedView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            MainBandedView.LostFocus += new EventHandler(ClearSelectionHandler);
            mainDetailView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            mainDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            mainDetailView.LostFocus += new EventHandler(ClearSelectionHandler);
            mainView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            mainView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            mainView.LostFocus += new EventHandler(ClearSelectionHandler);
            SecondBandedView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            SecondBandedView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            SecondBandedView.LostFocus += new EventHandler(ClearSelectionHandler);
            ledgerDetailView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            ledgerDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            ledgerDetailView.LostFocus += new EventHandler(ClearSelectionHandler);
            sideView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            sideView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            sideView.LostFocus += new EventHandler(ClearSelectionHandler);
            extraView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            extraView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            extraView.LostFocus += new EventHandler(ClearSelectionHandler);
            stockView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            stockView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightCellsByValue);
            stockView.LostFocus += new EventHandler(ClearSelectionHandler);
            lastView.KeyDown += new KeyEventHandler(CopySelectionOnCtrlC);
            lastView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightFocusedCell);
            lastView.LostFocus += new EventHandler(ClearSelectionHandler);            

            
        }
        void ClearSelectionHandler(object sender, System.EventArgs e)
        {
            (sender as GridView).ClearSelection();
        }
        string CopySelectedCellsText(GridView gridView)
        {
            string selectedData = string.Empty;
            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                int selectedRowHandle = gridView.GetSelectedRows()[i];
                string selectedRowText = string.Empty;
                foreach (GridColumn item in gridView.GetSelectedCells(selectedRowHandle))
                {
                    selectedRowText += (selectedRowText != string.Empty ? "\t" : string.Empty) + gridView.GetRowCellDisplayText(selectedRowHandle, item);
                }
                selectedData += (selectedData != string.Empty ? "\n" : string.Empty) + selectedRowText;
            }
            return selectedData;
        }
        private void CopySelectionOnCtrlC(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert))
            {
                if (view.IsEditing == false)
                {
                    Clipboard.SetDataObject(CopySelectedCellsText(view));
                    e.Handled = true;
                }
            }
        }
        private void HighlightCellsByValue(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.IsFocusedView && view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
                return;
            }
            if (e.Column.FieldName == "giren_deger" || e.Column.FieldName == "devreden" || e.Column.FieldName == "fark" || e.Column.FieldName == "tl_fark")
            {

                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                    e.Appearance.BackColor = Color.PaleGreen;
                else if (!NULL.Contains(e.CellValue) && Math.Round(Convert.ToDecimal(e.CellValue), 4) < 0)
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);           
            
            }
            if (e.Column.FieldName == "toplam_alis" || e.Column.FieldName == "acilis_alis" || e.Column.FieldName == "toplam_satis_iade" || e.Column.FieldName == "toplam_satis" || e.Column.FieldName == "toplam_alis_tl"
                       || e.Column.FieldName == "toplam_satis_tl" || e.Column.FieldName == "toplam_satis_iade_tl" || e.Column.FieldName == "acilis_alis_tl" || e.Column.FieldName == "toplam_alis_usd" || e.Column.FieldName == "toplam_satis_usd"
                       || e.Column.FieldName == "toplam_satis_iade_usd" || e.Column.FieldName == "acilis_alis_usd" || e.Column.FieldName == "acilis_miktari" || e.Column.FieldName == "giris" || e.Column.FieldName == "cikis"
                       || e.Column.FieldName == "kod" || e.Column.FieldName == "miktar" || e.Column.FieldName == "acilis_iade" || e.Column.FieldName == "toplam_alis_iade" || e.Column.FieldName == "ciro_ks" || e.Column.FieldName == "ciro_ks_usd"
                        || e.Column.FieldName == "ciro_ks_tl" || e.Column.FieldName == "ciro_iade_ks" || e.Column.FieldName == "ciro_iade_ks_tl" || e.Column.FieldName == "ciro_iade_ks_usd"
                       || e.Column.FieldName == "alis_iade" || e.Column.FieldName == "alis")            
            {
                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);                
                else if (!NULL.Contains(e.CellValue) && Math.Round(Convert.ToDecimal(e.CellValue), 2) < 0)
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);                
            }
            if (e.Column.FieldName == "malkabul_tarihi" || e.Column.FieldName == "son_alis_tarihi" || e.Column.FieldName == "son_satis_tarihi")
            {
                if (!NULL.Contains(e.CellValue))
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            }
            if (e.Column.FieldName == "son_kullanma_tarihi" && !NULL.Contains(e.CellValue))
            {
                int kalan_gun = Convert.ToInt32((Convert.ToDateTime(e.CellValue) - DateTime.Now).TotalDays);

                if (kalan_gun > 0 && kalan_gun < 30)
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);                    
                else if (kalan_gun <= 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }
            }
            if (e.Column.FieldName == "malbitis_tarihi" || e.Column.FieldName == "ltbas_tarihi")
            {
                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }

            }         
        }

        private void LoadReportData()
        {
            SqlCommand cmdSelect = new SqlCommand(string.Empty, base.Conn);
            cmdSelect.CommandTimeout = 1200;
            cmdSelect.Parameters.Add("@finishdate", SqlDbType.DateTime).Value = StartDateEdit.EditValue;
            cmdSelect.Parameters.Add("@startdate", SqlDbType.DateTime).Value = EndDateEdit.EditValue;
            if (Convert.ToInt32(ProductLookUp.EditValue) > -1)
                cmdSelect.Parameters.Add("@stowarehouse_id", SqlDbType.Int).Value = ProductLookUp.EditValue;
            else
                cmdSelect.Parameters.Add("@stowarehouse_id", SqlDbType.Int).Value = DBNull.Value;
            if (onlyActiveCheck.Checked)
                cmdSelect.Parameters.Add("@pos", SqlDbType.Float).Value = 1;
            else
                cmdSelect.Parameters.Add("@pos", SqlDbType.Float).Value = DBNull.Value;
            if (DefaultSettings.active_warehouse_id > -1)
                cmdSelect.Parameters.Add("@stowarehouse_idd", SqlDbType.Int).Value = DefaultSettings.active_warehouse_id;
            else
                cmdSelect.Parameters.Add("@stowarehouse_idd", SqlDbType.Int).Value = DBNull.Value;
            cmdSelect.Parameters.Add("@xx", SqlDbType.Bit).Value = includeZeroCheck.Checked;
            cmdSelect.Parameters.Add("@xx1", SqlDbType.Bit).Value = includeInactiveCheck.Checked;

            cmdSelect.CommandText = SqlTextResources.ca().GetString("SProductReportScm1", CultureInfo.GetCultureInfo("en-US"));

            SqlDataAdapter sdaSelect = new SqlDataAdapter(cmdSelect);

            try
            {
                sdaSelect.Fill(reportData);               
            }
            catch (Exception exceptn)
            {
                cmdSelect.Parameters.Clear();
                cmdSelect.Dispose();                
                SetOrShowErrMsg("Error: "+exceptn.Message);
                return;
            }

            cmdSelect.Parameters.Clear();
            cmdSelect.Dispose();
            sdaSelect.Dispose();
            sdaSelect = null;
        }


        private void BindGridData()
        {
            mainGrid.DataSource = null;
            mainGrid.LevelTree.Nodes.Clear();
            detailGrid.DataSource = null;
            SecondGridControl.DataSource = null;
            SecondGridControl.LevelTree.Nodes.Clear();
            pivotGrid.DataSource = null;
            pivotGrid.LevelTree.Nodes.Clear();            
            reportData.Relations.Clear();

            if (reportData.Tables.IndexOf(masterTableName) >= 0)
                reportData.Tables[masterTableName].Constraints.Clear();
            if (reportData.Tables.IndexOf(detailTableName) >= 0)
                reportData.Tables[detailTableName].Constraints.Clear();
            if (reportData.Tables.IndexOf(ledgerTableName) >= 0)
                reportData.Tables[ledgerTableName].Constraints.Clear();
            if (reportData.Tables.IndexOf(stockTableName) >= 0)
                reportData.Tables[stockTableName].Constraints.Clear();

            reportData.Tables.Clear();
            ShowLoading(new PluginInterface.FLoadingForm.TheProcess(LoadReportData));

            if (reportData.Tables.Count > 2)
            {


                reportData.Tables[0].TableName = masterTableName;
                reportData.Tables[1].TableName = detailTableName;
                reportData.Tables[2].TableName = ledgerTableName;
                reportData.Tables[3].TableName = summaryTableName;
                reportData.Tables[4].TableName = stockTableName;


                reportData.Relations.Add("relMaster", reportData.Tables[masterTableName].Columns["StockID"],
                    reportData.Tables[detailTableName].Columns["StockID"]);

                reportData.Relations.Add("relMaster2", reportData.Tables[ledgerTableName].Columns["stoic_id"],
                    reportData.Tables[masterTableName].Columns["stoic_id"]);

                reportData.Relations.Add("relMaster3", reportData.Tables[stockTableName].Columns["stoic_id"],
                    reportData.Tables[masterTableName].Columns["stoic_id"]);
               
                mainGrid.DataSource = reportData.Tables[masterTableName];
                detailGrid.DataSource = reportData.Tables[detailTableName];
                SecondGridControl.DataSource = reportData.Tables[ledgerTableName];
                archiveGrid.DataSource = reportData.Tables[summaryTableName];
                pivotGrid.DataSource = reportData.Tables[stockTableName];
                mainGrid.LevelTree.Nodes.Add("relMaster", mainDetailView);
                SecondGridControl.LevelTree.Nodes.Add("relMaster2", ledgerDetailView);
                pivotGrid.LevelTree.Nodes.Add("relMaster3", stockView);               
            }


        }



        private void LoadColumnLayout()
        {

            for (int i = 0; i < MainBandedView.Columns.Count; i++)
            {
                if (MainBandedView.Columns[i].FieldName.Length > 9 && MainBandedView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    MainBandedView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < mainDetailView.Columns.Count; i++)
            {
                if (mainDetailView.Columns[i].FieldName.Length > 9 && mainDetailView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    mainDetailView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < mainView.Columns.Count; i++)
            {
                if (mainView.Columns[i].FieldName.Length > 9 && mainView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    mainView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < lastView.Columns.Count; i++)
            {
                if (lastView.Columns[i].FieldName.Length > 9 && lastView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    lastView.Columns[i].VisibleIndex = -1;
            }
            DBRes.Fill(reportData, "SProductReportScm3", "sto_depo");
            if (reportData.Tables["sto_depo"].Rows.Count == 0)
            {
                detailBand.Visible = false;
                mainBand.Visible = false;
                summaryBand.Visible = false;
                stockBand.Visible = false;               
            }
            var depotIndex = 0;
            for (depotIndex = 0; depotIndex < reportData.Tables["sto_depo"].Rows.Count; depotIndex++)
            {
                MainBandedView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                MainBandedView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                mainDetailView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                mainDetailView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                mainView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                mainView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                lastView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                lastView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
            }


        }


        private void LoadLookups(object sender, System.EventArgs e)
        {
            SetPermissionVars();
            DBRes.Fill(ReportData, "mfSelectUserWarehouse "+FormPlugin.UserID.ToString()+"", warehouseTableName);
            productLookUp.Properties.DataSource = ReportData.Tables[warehouseTableName];
            ProductLookUp.Properties.DataSource = ReportData.Tables[warehouseTableName];
            if (ReportData.Tables[warehouseTableName].Rows.Count > 0)
            {
                if (ReportData.Tables[warehouseTableName].Select("stow_id=" + DefaultSettings.active_warehouse_id.ToString()).Length > 0)
                {
                    ProductLookUp.EditValue = DefaultSettings.active_warehouse_id;
                    productLookUp.EditValue = DefaultSettings.active_warehouse_id;
                }
                else
                {
                    ProductLookUp.EditValue = ReportData.Tables[warehouseTableName].Rows[0]["stow_id"];
                    productLookUp.EditValue = ReportData.Tables[warehouseTableName].Rows[0]["stow_id"];
                }
            }
            fromDateEdit.EditValue = DateTime.Now.AddMonths(-3);
            endDateEdit.EditValue = DateTime.Now;
            
            var flag = isEditable;
             flag = isDeletable;
             flag = isPrintable;    
            LoadColumnLayout();
            periodComboBox.SelectedIndex = 0;
        }
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            BindGridData();
        }
        
    }
}
