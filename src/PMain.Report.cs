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
            cmdSelect.Parameters.Add("@finishdate", SqlDbType.DateTime).Value = gu.EditValue;
            cmdSelect.Parameters.Add("@startdate", SqlDbType.DateTime).Value = gv.EditValue;
            if (Convert.ToInt32(fj.EditValue) > -1)
                cmdSelect.Parameters.Add("@stowarehouse_id", SqlDbType.Int).Value = fj.EditValue;
            else
                cmdSelect.Parameters.Add("@stowarehouse_id", SqlDbType.Int).Value = DBNull.Value;
            if (mz.Checked)
                cmdSelect.Parameters.Add("@pos", SqlDbType.Float).Value = 1;
            else
                cmdSelect.Parameters.Add("@pos", SqlDbType.Float).Value = DBNull.Value;
            if (DefaultSettings.active_warehouse_id > -1)
                cmdSelect.Parameters.Add("@stowarehouse_idd", SqlDbType.Int).Value = DefaultSettings.active_warehouse_id;
            else
                cmdSelect.Parameters.Add("@stowarehouse_idd", SqlDbType.Int).Value = DBNull.Value;
            cmdSelect.Parameters.Add("@xx", SqlDbType.Bit).Value = ud.Checked;
            cmdSelect.Parameters.Add("@xx1", SqlDbType.Bit).Value = abo.Checked;

            cmdSelect.CommandText = SqlTextResources.GetResourceManager().GetString("SProductReportScm1", CultureInfo.GetCultureInfo("en-US"));

            SqlDataAdapter sdaSelect = new SqlDataAdapter(cmdSelect);

            try
            {
                sdaSelect.Fill(reportData);               
            }
            catch (Exception exceptn)
            {
                cmdSelect.Parameters.Clear();
                cmdSelect.Dispose();                
                sdaSelect.Dispose();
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
            fe.DataSource = null;
            fe.LevelTree.Nodes.Clear();
            fn.DataSource = null;
            hi.DataSource = null;
            hi.LevelTree.Nodes.Clear();
            rq.DataSource = null;
            rq.LevelTree.Nodes.Clear();            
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

            if (reportData.Tables.Count > 4)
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
               
                fe.DataSource = reportData.Tables[masterTableName];
                fn.DataSource = reportData.Tables[detailTableName];
                hi.DataSource = reportData.Tables[ledgerTableName];
                pj.DataSource = reportData.Tables[summaryTableName];
                rq.DataSource = reportData.Tables[stockTableName];
                fe.LevelTree.Nodes.Add("relMaster", jf);
                hi.LevelTree.Nodes.Add("relMaster2", hw);
                rq.LevelTree.Nodes.Add("relMaster3", rr);               
            }


        }



        private void LoadColumnLayout()
        {

            for (int i = 0; i < gd.Columns.Count; i++)
            {
                if (gd.Columns[i].FieldName.Length > 9 && gd.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    gd.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < jf.Columns.Count; i++)
            {
                if (jf.Columns[i].FieldName.Length > 9 && jf.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    jf.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < fo.Columns.Count; i++)
            {
                if (fo.Columns[i].FieldName.Length > 9 && fo.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    fo.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < vb.Columns.Count; i++)
            {
                if (vb.Columns[i].FieldName.Length > 9 && vb.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    vb.Columns[i].VisibleIndex = -1;
            }
            DBRes.Fill(reportData, "SProductReportScm3", "sto_depo");
            if (reportData.Tables["sto_depo"].Rows.Count == 0)
            {
                aam.Visible = false;
                wu.Visible = false;
                abn.Visible = false;
                vs.Visible = false;               
            }
            var depotIndex = 0;
            for (depotIndex = 0; depotIndex < reportData.Tables["sto_depo"].Rows.Count; depotIndex++)
            {
                gd.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                gd.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                jf.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                jf.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                fo.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                fo.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                vb.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                vb.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
            }


        }


        private void LoadLookups(object sender, System.EventArgs e)
        {
            SetPermissionVars();
            DBRes.Fill(ReportData, "mfSelectUserWarehouse "+FormPlugin.UserID.ToString()+"", warehouseTableName);
            ut.Properties.DataSource = ReportData.Tables[warehouseTableName];
            fj.Properties.DataSource = ReportData.Tables[warehouseTableName];
            if (ReportData.Tables[warehouseTableName].Rows.Count > 0)
            {
                if (ReportData.Tables[warehouseTableName].Select("stow_id=" + DefaultSettings.active_warehouse_id.ToString()).Length > 0)
                {
                    fj.EditValue = DefaultSettings.active_warehouse_id;
                    ut.EditValue = DefaultSettings.active_warehouse_id;
                }
                else
                {
                    fj.EditValue = ReportData.Tables[warehouseTableName].Rows[0]["stow_id"];
                    ut.EditValue = ReportData.Tables[warehouseTableName].Rows[0]["stow_id"];
                }
            }
            uv.EditValue = DateTime.Now.AddMonths(-3);
            uu.EditValue = DateTime.Now;
            
            var flag = isEditable;
             flag = isDeletable;
             flag = isPrintable;    
            LoadColumnLayout();
            hc.SelectedIndex = 0;
        }
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            BindGridData();
        }
        
    }
}
