/*
 * Loads the product report into one DataSet, links its tables and binds them to the grids, and
 * prepares the form's lookups, depot columns and cell styling. LoadLookups fills the warehouse
 * lookups, picks a default warehouse and lays out the depot columns. OnRefreshRequested runs
 * BindGridData, which unbinds the grids, empties reportData and runs LoadReportData under the
 * loading form; when at least five result tables come back, it renames them, adds relations and
 * rebinds. HighlightCellsByValue colors cells by field and sign, and the copy handlers put
 * selected cells on the clipboard as tab-separated text.
 */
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
        /// <summary>
        /// reportData holds the report's result sets and also the sto_depo table from
        /// LoadColumnLayout; BindGridData empties it on every refresh. lookupData holds the
        /// warehouse list and the date-range query result.
        /// </summary>
        DataSet reportData = new DataSet();
        DataSet lookupData = new DataSet();

        #region "Tables"

        /// <summary>
        /// The first five names are given, by position, to the first five result sets of the report
        /// query. Relations and grids then find tables by these names, so the names must stay
        /// distinct within reportData.
        /// </summary>
        private string masterTableName = "Master";
        private string detailTableName = "Master Map";
        private string ledgerTableName = "Master Damte";
        private string summaryTableName = "Sifir Çıcaklar";
        private string stockTableName = "S";
        /// <summary>
        /// Name of the lookupData table that holds the user's warehouses; both company lookups bind
        /// to it.
        /// </summary>
        private string warehouseTableName = "uw";
        private string extraTableName = "Warehouses";

        #endregion


        /// <summary>
        /// Drops the selection of the sending view. The sender must be a GridView, because the cast
        /// result is used without a check.
        /// </summary>
        void ClearSelectionHandler(object sender, System.EventArgs e)
        {
            (sender as GridView).ClearSelection();
        }
        /// <summary>
        /// Builds clipboard text from the selection: the display text of each selected cell, with
        /// cells joined by a tab and rows by a newline, in the order the view returns them.
        /// Example: cells 5 and 7 selected in one row and 9 in the next give 5, tab, 7, newline, 9.
        /// No selection returns an empty string.
        /// </summary>
        string CopySelectedCellsText(GridView gridView)
        {
            string selectedData = string.Empty;
            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                int selectedRowHandle = gridView.GetSelectedRows()[i];
                string selectedRowText = string.Empty;
                foreach (GridColumn item in gridView.GetSelectedCells(selectedRowHandle))
                {
                    // Display text is used, so the copied value carries the column's formatting
                    // rather than the raw cell value.
                    selectedRowText += (selectedRowText != string.Empty ? "\t" : string.Empty) + gridView.GetRowCellDisplayText(selectedRowHandle, item);
                }
                selectedData += (selectedData != string.Empty ? "\n" : string.Empty) + selectedRowText;
            }
            return selectedData;
        }
        /// <summary>
        /// Handles Ctrl+C and Ctrl+Insert. While a cell editor is open the key is left alone, so
        /// the editor copies its own text. Otherwise the selection text replaces the clipboard, and
        /// Handled stops the grid's default copy.
        /// </summary>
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
        /// <summary>
        /// Custom-draws cells by field name and value. Selected cells in the focused view get blue
        /// and white and return early, so selection always wins over the value colors below. Each
        /// field name appears in only one list below, so at most one rule applies to a cell. Cells
        /// whose value is in NULL keep the default look.
        /// </summary>
        private void HighlightCellsByValue(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.IsFocusedView && view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
                return;
            }
            // Rounding to 4 places keeps tiny negative remainders uncolored: -0.00004 rounds to 0
            // and stays plain, while -0.0001 turns pink. Positive values are not rounded before
            // turning green.
            if (e.Column.FieldName == "giren_deger" || e.Column.FieldName == "devreden" || e.Column.FieldName == "fark" || e.Column.FieldName == "tl_fark")
            {

                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                    e.Appearance.BackColor = Color.PaleGreen;
                else if (!NULL.Contains(e.CellValue) && Math.Round(Convert.ToDecimal(e.CellValue), 4) < 0)
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);           
            
            }
            // Same sign coloring, but rounded to 2 places: -0.004 stays plain, while -0.006 rounds
            // to -0.01 and turns pink. Positives turn light yellow, and every listed field must
            // hold a value Convert.ToDecimal accepts.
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
                // Convert.ToInt32 rounds the double day count to the nearest whole number. 12.4
                // days gives 12 and light yellow, and 29.6 gives 30 and no color. -0.3 gives 0,
                // which already counts as expired and draws red on white.
                int kalan_gun = Convert.ToInt32((Convert.ToDateTime(e.CellValue) - DateTime.Now).TotalDays);

                if (kalan_gun > 0 && kalan_gun < 30)
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 192);                    
                else if (kalan_gun <= 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }
            }
            // These two fields are compared as numbers: any positive value draws red on white, so
            // they must hold values Convert.ToDecimal accepts.
            if (e.Column.FieldName == "malbitis_tarihi" || e.Column.FieldName == "ltbas_tarihi")
            {
                if (!NULL.Contains(e.CellValue) && Convert.ToDecimal(e.CellValue) > 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.White;
                }

            }         
        }

        /// <summary>
        /// Fills reportData from the report query, with each result set becoming a new table in
        /// order. Errors are reported through SetOrShowErrMsg and not rethrown, so the caller
        /// learns of failure only from how many tables exist afterwards.
        /// </summary>
        private void LoadReportData()
        {
            SqlCommand cmdSelect = new SqlCommand(string.Empty, base.Conn);
            // CommandTimeout is in seconds, so the query may run for up to 20 minutes before it
            // times out.
            cmdSelect.CommandTimeout = 1200;
            cmdSelect.Parameters.Add("@finishdate", SqlDbType.DateTime).Value = endDateEdit.EditValue;
            cmdSelect.Parameters.Add("@startdate", SqlDbType.DateTime).Value = startDateEdit.EditValue;
            // A company value of -1 or below is sent as SQL NULL rather than as a number; @pos and
            // @stowarehouse_idd follow the same pattern below.
            if (Convert.ToInt32(companyLookUp.EditValue) > -1)
                cmdSelect.Parameters.Add("@stowarehouse_id", SqlDbType.Int).Value = companyLookUp.EditValue;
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
            // The two check boxes go in as bits, true or false, never NULL.
            cmdSelect.Parameters.Add("@xx", SqlDbType.Bit).Value = includeZeroCheck.Checked;
            cmdSelect.Parameters.Add("@xx1", SqlDbType.Bit).Value = includeInactiveCheck.Checked;

            // The SQL text is read from a resource keyed SProductReportScm1 with the en-US
            // culture, so the same text is used whatever the user's UI culture is.
            cmdSelect.CommandText = SqlTextResources.GetResourceManager().GetString("SProductReportScm1", CultureInfo.GetCultureInfo("en-US"));

            SqlDataAdapter sdaSelect = new SqlDataAdapter(cmdSelect);

            try
            {
                // SqlDataAdapter.Fill opens base.Conn if it is closed and closes it again
                // afterwards.
                sdaSelect.Fill(reportData);               
            }
            catch (Exception exceptn)
            {
                // The failure path releases the command and adapter the same way as the success
                // path before reporting and returning.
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


        /// <summary>
        /// Rebuilds the report, tearing down in a set order. Grids first lose their data sources
        /// and level trees, so no view refers to a relation. Relations and table constraints go
        /// next, so nothing ties the tables together, and only then are the tables dropped.
        /// Clearing the tables also makes each new result set land at a known index.
        /// </summary>
        private void BindGridData()
        {
            mainGrid.DataSource = null;
            mainGrid.LevelTree.Nodes.Clear();
            detailGrid.DataSource = null;
            ledgerGrid.DataSource = null;
            ledgerGrid.LevelTree.Nodes.Clear();
            stockGrid.DataSource = null;
            stockGrid.LevelTree.Nodes.Clear();            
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

            // Fewer than five tables means the load failed or returned less than expected; the
            // grids cleared above then stay empty.
            if (reportData.Tables.Count > 4)
            {


                // Names are assigned by position, so the query must return its result sets in this
                // order: master, detail, ledger, summary, stock.
                reportData.Tables[0].TableName = masterTableName;
                reportData.Tables[1].TableName = detailTableName;
                reportData.Tables[2].TableName = ledgerTableName;
                reportData.Tables[3].TableName = summaryTableName;
                reportData.Tables[4].TableName = stockTableName;


                // Relations.Add creates a unique constraint on the parent column and a foreign key
                // on the child column. StockID must be unique in the master table, stoic_id must
                // be unique in the ledger and stock tables, and each child value must exist in its
                // parent; otherwise Add throws.
                reportData.Relations.Add("relMaster", reportData.Tables[masterTableName].Columns["StockID"],
                    reportData.Tables[detailTableName].Columns["StockID"]);

                // Here the ledger table is the parent and master the child, the reverse of
                // relMaster, so each ledger row expands to the master rows sharing its stoic_id.
                reportData.Relations.Add("relMaster2", reportData.Tables[ledgerTableName].Columns["stoic_id"],
                    reportData.Tables[masterTableName].Columns["stoic_id"]);

                reportData.Relations.Add("relMaster3", reportData.Tables[stockTableName].Columns["stoic_id"],
                    reportData.Tables[masterTableName].Columns["stoic_id"]);
               
                mainGrid.DataSource = reportData.Tables[masterTableName];
                detailGrid.DataSource = reportData.Tables[detailTableName];
                ledgerGrid.DataSource = reportData.Tables[ledgerTableName];
                summaryGrid.DataSource = reportData.Tables[summaryTableName];
                stockGrid.DataSource = reportData.Tables[stockTableName];
                // Level tree nodes are keyed by relation name. The key must match the name passed
                // to Relations.Add for the detail view to show child rows.
                mainGrid.LevelTree.Nodes.Add("relMaster", mainDetailView);
                ledgerGrid.LevelTree.Nodes.Add("relMaster2", ledgerDetailView);
                stockGrid.LevelTree.Nodes.Add("relMaster3", stockDetailView);               
            }


        }



        /// <summary>
        /// Hides every sto_depo_ column in four views, then reshows one column per row of the
        /// sto_depo table, captioned with the row's stow_ad. Example: three rows show sto_depo_1 to
        /// sto_depo_3 at visible positions 0 to 2 and leave sto_depo_4 and above hidden. Each view
        /// must define sto_depo_1 up to the row count.
        /// </summary>
        private void LoadColumnLayout()
        {

            for (int i = 0; i < mainView.Columns.Count; i++)
            {
                // The length check guards Substring, which throws for names shorter than 9
                // characters. A column named exactly sto_depo_ stays visible.
                if (mainView.Columns[i].FieldName.Length > 9 && mainView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    mainView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < mainDetailView.Columns.Count; i++)
            {
                if (mainDetailView.Columns[i].FieldName.Length > 9 && mainDetailView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    mainDetailView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < detailView.Columns.Count; i++)
            {
                if (detailView.Columns[i].FieldName.Length > 9 && detailView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    detailView.Columns[i].VisibleIndex = -1;
            }

            for (int i = 0; i < brandView.Columns.Count; i++)
            {
                if (brandView.Columns[i].FieldName.Length > 9 && brandView.Columns[i].FieldName.Substring(0, 9) == "sto_depo_")
                    brandView.Columns[i].VisibleIndex = -1;
            }
            // Loads the depot list into reportData. BindGridData later clears this table along
            // with the report tables.
            DBRes.Fill(reportData, "SProductReportScm3", "sto_depo");
            // With no depots, the custom bands of all four views are hidden, since every depot
            // column in them stays hidden.
            if (reportData.Tables["sto_depo"].Rows.Count == 0)
            {
                claimCustomBand.Visible = false;
                mainCustomBand.Visible = false;
                detailCustomBand.Visible = false;
                brandCustomBand.Visible = false;               
            }
            var depotIndex = 0;
            for (depotIndex = 0; depotIndex < reportData.Tables["sto_depo"].Rows.Count; depotIndex++)
            {
                mainView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                mainView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                mainDetailView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                mainDetailView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                detailView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                detailView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
                brandView.Columns["sto_depo_" + (depotIndex + 1)].Caption = (reportData.Tables["sto_depo"].Rows[depotIndex]["stow_ad"].ToString());
                brandView.Columns["sto_depo_" + (depotIndex + 1)].VisibleIndex = depotIndex;
            }


        }


        /// <summary>
        /// Form setup: permissions come first, then the user's warehouses feed both company
        /// lookups. The active warehouse is preselected when it is in the list, otherwise the first
        /// row is. With an empty list both lookups are left unset, and depot columns are laid out
        /// last.
        /// </summary>
        private void LoadLookups(object sender, System.EventArgs e)
        {
            SetPermissionVars();
            DBRes.Fill(lookupData, "mfSelectUserWarehouse "+FormPlugin.UserID.ToString()+"", warehouseTableName);
            brandCompanyLookUp.Properties.DataSource = lookupData.Tables[warehouseTableName];
            companyLookUp.Properties.DataSource = lookupData.Tables[warehouseTableName];
            if (lookupData.Tables[warehouseTableName].Rows.Count > 0)
            {
                // The Select on stow_id tests whether the active warehouse is in the user's list;
                // when no row has that id, the first warehouse is chosen instead.
                if (lookupData.Tables[warehouseTableName].Select("stow_id=" + DefaultSettings.active_warehouse_id.ToString()).Length > 0)
                {
                    companyLookUp.EditValue = DefaultSettings.active_warehouse_id;
                    brandCompanyLookUp.EditValue = DefaultSettings.active_warehouse_id;
                }
                else
                {
                    companyLookUp.EditValue = lookupData.Tables[warehouseTableName].Rows[0]["stow_id"];
                    brandCompanyLookUp.EditValue = lookupData.Tables[warehouseTableName].Rows[0]["stow_id"];
                }
            }
            // The brand report defaults to the three months before now.
            brandStartDateEdit.EditValue = DateTime.Now.AddMonths(-3);
            brandEndDateEdit.EditValue = DateTime.Now;
            
            var flag = isEditable;
             flag = isDeletable;
             flag = isPrintable;    
            LoadColumnLayout();
            costOptionCombo.SelectedIndex = 0;
        }
        /// <summary>
        /// Every refresh rebuilds the report from the database through BindGridData, discarding the
        /// previous tables, relations and grid bindings.
        /// </summary>
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            BindGridData();
        }
        
    }
}
