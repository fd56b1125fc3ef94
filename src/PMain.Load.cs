/*
 * Sets up and drives the PMain report form: the constructor assigns button icons and wires copy,
 * cell-colouring and clear-selection handlers to each grid view, and the load handlers fill the
 * company and warehouse lookups, pick a default company, apply custom-field captions and label the
 * month menu items. Company_EditValueChanged reads the row for companyLookUp's value to decide
 * whether the request-date columns and requestBand show, then calls BindGridData. resetControls
 * unbinds the grids, empties reportDataSet and reloads through ShowLoading. reportDataSet and
 * companyDataSet are shared by all these steps, and cell colouring reads endDateEdit on every
 * draw.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using PluginInterface;

namespace Sto_Product_Report
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Holds the report tables plus WAREHOUSE and PMNAME; grids bind to its tables, so
        /// resetControls unbinds them before emptying it.
        /// </summary>
        private DataSet reportDataSet = new DataSet();
        /// <summary>
        /// Holds only the signed-in user's USER_COMPANY rows; both company lookups share this one
        /// table, and Company_EditValueChanged reads its request-date settings.
        /// </summary>
        private DataSet companyDataSet = new DataSet();
        /// <summary>
        /// Names under which report tables are stored in reportDataSet; resetControls looks up
        /// TABLE1 to TABLE7 by these names to clear their constraints.
        /// </summary>
        private string claimTable = "TABLE1";
        private string claimDetailTable = "TABLE2";
        private string masterTable = "TABLE3";
        private string detailTable = "TABLE4";
        private string ledgerTable = "TABLE5";
        private string summaryTable = "TABLE6";
        private string stockTable = "TABLE7";
        /// <summary>
        /// Key of the company table inside companyDataSet, not reportDataSet.
        /// </summary>
        private string companyTable = "USER_COMPANY";
        private string warehouseTable = "WAREHOUSE";
        private string brandTable = "TABLE8";
        private string permissionTable = "TABLE9";

        public PMain()
        {
            // Designer controls must exist before the icons and handlers below touch them.
            InitializeComponent();
            //set image page
            refreshButton.Image = (Image)_static.rm.GetObject("refresh-16");
            // Icons are fetched from _static.rm by key; the one "xls-16" image is used by every
            // Excel button.
            claimExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            mainExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            detailExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            ledgerExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            summaryExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            stockExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            brandExcelButton.Image = (Image)_static.rm.GetObject("xls-16");
            brandSearchButton.Image = (Image)_static.rm.GetObject("edit-20");

            //clear select when click non cell
            claimView.KeyDown += Gridview_KeyDown;
            // Each view gets the same copy, drawing and clear-selection handlers, so the colour
            // rules in Gridview_CustomDrawCell apply to all of them alike.
            claimView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            claimView.LostFocus += Gridview_LostFocus;
            claimDetailView.KeyDown += Gridview_KeyDown;
            claimDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            claimDetailView.LostFocus += Gridview_LostFocus;
            mainView.KeyDown += Gridview_KeyDown;
            mainView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            mainView.LostFocus += Gridview_LostFocus;
            mainDetailView.KeyDown += Gridview_KeyDown;
            mainDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            mainDetailView.LostFocus += Gridview_LostFocus;
            detailView.KeyDown += Gridview_KeyDown;
            detailView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            detailView.LostFocus += Gridview_LostFocus;
            ledgerView.KeyDown += Gridview_KeyDown;
            ledgerView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            ledgerView.LostFocus += Gridview_LostFocus;
            ledgerDetailView.KeyDown += Gridview_KeyDown;
            ledgerDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            ledgerDetailView.LostFocus += Gridview_LostFocus;
            summaryView.KeyDown += Gridview_KeyDown;
            summaryView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            summaryView.LostFocus += Gridview_LostFocus;
            stockView.KeyDown += Gridview_KeyDown;
            stockView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            stockView.LostFocus += Gridview_LostFocus;
            stockDetailView.KeyDown += Gridview_KeyDown;
            stockDetailView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            stockDetailView.LostFocus += Gridview_LostFocus;
            permissionView.KeyDown += Gridview_KeyDown;
            permissionView.CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            permissionView.LostFocus += Gridview_LostFocus;
            brandView.KeyDown += Gridview_KeyDown;
            // brandView alone is drawn by HighlightFocusedCell, so the value-based colours in
            // Gridview_CustomDrawCell are not applied to it.
            brandView.CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightFocusedCell);
            brandView.LostFocus += Gridview_LostFocus;
        }

        //clear select when click non cell
        private void Gridview_LostFocus(object sender, EventArgs e)
        {
            ((GridView)sender).ClearSelection();
        }

        //Method 1: to copy selected cells to clipboard
        string CopySelectionToString(GridView view)
        {
            // Builds tab-separated text: cells of one selected row are joined by a tab, and rows
            // are joined by "\t\t\n". Two selected rows holding A,B and C,D give "A\tB\t\t\nC\tD".
            // Only selected cells are included, in the order GetSelectedCells returns them; with
            // nothing selected the result is empty.
            string txt = string.Empty;

            for (int rowHandle = 0; rowHandle < view.SelectedRowsCount; rowHandle++)
            {
                // GetSelectedRows maps the loop counter to the real row handle, so the loop walks
                // the selected rows rather than the first N rows of the grid.
                int numRow = view.GetSelectedRows()[rowHandle];
                string tmpTxt = string.Empty;
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.GetSelectedCells(numRow))
                {
                    tmpTxt += (tmpTxt != string.Empty ? "\t" : string.Empty) + view.GetRowCellDisplayText(numRow, column);
                }
                txt += (txt != string.Empty ? "\t\t\n" : string.Empty) + tmpTxt;
            }
            return txt;
        }

        /// <summary>
        /// Handles Ctrl+C and Ctrl+Insert by putting the selection text on the clipboard. While a
        /// cell editor is open the key is left alone so the editor copies its own text; setting
        /// Handled keeps the grid from also acting on the key.
        /// </summary>
        private void Gridview_KeyDown(object sender, KeyEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.Control && ((e.KeyCode == Keys.C) || (e.KeyCode == Keys.Insert)))
            {
                if (!gridView.IsEditing)
                {
                    Clipboard.SetDataObject(CopySelectionToString(gridView));
                    e.Handled = true;
                }
            }
        }
        //conditional formatting color
        private void Gridview_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            // DevExpress gives group rows and other non-data rows negative handles, so only data
            // cells are formatted.
            if (e.RowHandle < 0)
            {
                return;
            }

            //เมื่อ focus แล้ว cell ที่เลือกไว้จะ Highlight เป็น สีน้ำเงิน
            if ((gridView.IsFocusedView) && (gridView.IsCellSelected(e.RowHandle, e.Column)))
            {
                // Selected cells of the focused view are painted white on blue and skip every
                // value-based colour below; in an unfocused view they are coloured by value like
                // any other cell.
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            } else
            {
                // d stays 0 when NULL.Contains reports the value, when the field name contains
                // none of the substrings, or when conversion fails, so the sign tests below leave
                // such cells uncoloured. Matching is by substring, so "sto" covers every field
                // containing it, such as "stoMOV" or "sto_qty".
                decimal d = 0;
                if (!(NULL.Contains(e.CellValue)))
                {
                    if (e.Column.FieldName.Contains("amt") || e.Column.FieldName.Contains("sto")
                        || e.Column.FieldName.Contains("pocode_1_total") || e.Column.FieldName.Contains("pocode_2_total")
                        || e.Column.FieldName.Contains("is_dif") || e.Column.FieldName.Contains("ap_os_doc")
                        || e.Column.FieldName.Contains("sales_sub")
                        )
                    {
                        try
                        {
                            // A failed conversion is ignored and leaves d at 0, so an unparsable
                            // cell still paints without colour instead of breaking the draw.
                            d = Convert.ToDecimal(e.CellValue);
                        }
                        catch { };
                    }

                }

                //ตรวจสอบว่าเป็นค่าติดลบหรือไม่

                if (e.Column.FieldName == "sto_qtywip" || e.Column.FieldName == "sto_qty_with_wip"
                    || e.Column.FieldName == "sto_qtycs" || e.Column.FieldName == "sto_qty_with_cs")
                {
                    // Any positive value, however small, turns green, but the negative test rounds
                    // to 4 places first: -0.00004 rounds to 0 and stays uncoloured, while -0.00006
                    // rounds to -0.0001 and turns pink.
                    if (d > 0)
                    {
                        e.Appearance.BackColor = Color.PaleGreen;
                    }
                    else
                        if (Math.Round(d, 4) < 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                    }
                }
                
                if (e.Column.FieldName == "stoOPNPAR" || e.Column.FieldName == "stoMOV"
                    || e.Column.FieldName == "stoPURCH" || e.Column.FieldName == "sto_sale_only"
                    || e.Column.FieldName == "sto_withdrew" || e.Column.FieldName == "sto_sales_sub"
                    || e.Column.FieldName == "which_pocode_total"
                    || e.Column.FieldName == "REQ_QTY" || e.Column.FieldName == "REQ_TOTAL"
                    || e.Column.FieldName == "ORDERED_QTY" || e.Column.FieldName == "ORDERED_TOTAL"
                    || e.Column.FieldName == "CLOSE_PERIOD_DI_QTY" || e.Column.FieldName == "CLOSE_PERIOD_DI_TOTAL"
                    || e.Column.FieldName == "ROUTING_DTL_QTY" || e.Column.FieldName == "ROUTING_DTL_TOTAL"
                    || e.Column.FieldName == "ROUTING_QTY" || e.Column.FieldName == "ROUTING_TOTAL"
                    || e.Column.FieldName == "OP_QTY" || e.Column.FieldName == "OP_TOTAL"
                    || e.Column.FieldName == "OPEN_PO_QTY" || e.Column.FieldName == "OPEN_PO_TOTAL"
                    || e.Column.FieldName == "sales_sub" || e.Column.FieldName == "ap_os_doc"
                    || e.Column.FieldName == "sto_charofpopen" || e.Column.FieldName == "fipay_press"
                    || e.Column.FieldName == "fipay_foil" || e.Column.FieldName == "fipay_pouch"
                    || e.Column.FieldName == "fipay_mold")
                {
                    // Same sign rule with light yellow for positives, but rounded to 2 places:
                    // -0.004 becomes 0.00 and stays uncoloured, -0.006 becomes -0.01 and turns
                    // pink.
                    if (d > 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                    }
                    else
                        if (Math.Round(d, 2) < 0)
                    {
                        e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                    }
                }

                //สี yellow

                if (e.Column.FieldName == "sto_qty" || e.Column.FieldName == "sto_oaos_qty" ||
                    e.Column.FieldName == "wip_qtypass"
                    )
                {
                    if (!(NULL.Contains(e.CellValue)))
                    {
                        // These columns turn light yellow whenever they hold a value, zero or
                        // negative included; rules later in this method overwrite colours set
                        // earlier.
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                    }
                }

                //หมดอายุตัวแดง เตือนก่อนหมอด 30 วัน
                if (((DateTime.Now - endDateEdit.DateTime).TotalDays <= 30) && (e.Column.FieldName == "dpr_date" ||
                   e.Column.FieldName == "REQ_DATE"))
                    {
                    // Reached only while endDateEdit is no more than 30 days in the past. Days
                    // until the cell date are rounded to a whole number by Convert.ToInt32: 10.6
                    // days ahead becomes 11 and paints light yellow, 0.4 days ahead becomes 0 and
                    // paints red with white text, and 30 or more days ahead gets no colour.
                    if (!(NULL.Contains(e.CellValue)))
                    {
                        int days = Convert.ToInt32((Convert.ToDateTime(e.CellValue) - DateTime.Now).TotalDays);
                        if ( days > 0 && days < 30)
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                        }
                        else
                            if (days <= 0)
                        {
                            e.Appearance.BackColor = Color.Red;
                            e.Appearance.ForeColor = Color.White;
                        }

                    }

                }
            }
        }

        #region clear_grid_when_changed_company
        private void resetControls()
        {
            // Grids are unbound before their tables are removed, so no grid keeps showing or
            // reading a dropped table.
            detailGrid.DataSource = null;
            claimGrid.DataSource = null;
            mainGrid.DataSource = null;
            // Level trees link master-detail levels by relation name; clearing them stops the
            // grids looking for relations that are about to be removed.
            mainGrid.LevelTree.Nodes.Clear();
            ledgerGrid.DataSource = null;
            ledgerGrid.LevelTree.Nodes.Clear();
            summaryGrid.DataSource = null;
            stockGrid.DataSource = null;
            // Relations and then each table's constraints go first, because a DataSet refuses to
            // remove tables still tied by relations or foreign-key constraints; the IndexOf checks
            // skip tables that are not loaded yet, as on a first call.
            reportDataSet.Relations.Clear();
            if (reportDataSet.Tables.IndexOf(claimTable) >= 0)
            {
                reportDataSet.Tables[claimTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(claimDetailTable) >= 0)
            {
                reportDataSet.Tables[claimDetailTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(masterTable) >= 0)
            {
                reportDataSet.Tables[masterTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(detailTable) >= 0)
            {
                reportDataSet.Tables[detailTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(ledgerTable) >= 0)
            {
                reportDataSet.Tables[ledgerTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(summaryTable) >= 0)
            {
                reportDataSet.Tables[summaryTable].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(stockTable) >= 0)
            {
                reportDataSet.Tables[stockTable].Constraints.Clear();
            }
            // This also drops WAREHOUSE and PMNAME, which the form-load code put into the same
            // DataSet.
            reportDataSet.Tables.Clear();
            // The report is reloaded behind the loading form. _Relations runs only if
            // _Search succeeds.
            ShowLoading(new FLoadingForm.TheProcess(_Search), new FLoadingForm.TheActionIfSucceed(_Relations));
        }
        #endregion
        #region set_alias
        private void SetColumnAlias()
        {
            // Every column whose name is "custfield" plus at least one more character is hidden
            // first; the length test keeps a column named exactly "custfield" as it is.
            for (int i = 0; i < claimView.Columns.Count; i++)
            {
                if (claimView.Columns[i].FieldName.Length > 9 && claimView.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    claimView.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < mainView.Columns.Count; i++)
            {
                if (mainView.Columns[i].FieldName.Length > 9 && mainView.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    mainView.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < detailView.Columns.Count; i++)
            {
                if (detailView.Columns[i].FieldName.Length > 9 && detailView.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    detailView.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < brandView.Columns.Count; i++)
            {
                if (brandView.Columns[i].FieldName.Length > 9 && brandView.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    brandView.Columns[i].VisibleIndex = -1;
                }
            }
            // PMNAME row i names custom field i+1: custfield(i+1) takes PMORDER as caption and
            // visible position i in all four views. With three rows, custfield1 to custfield3 show
            // at positions 0, 1 and 2 and the rest stay hidden. Each view needs a custfieldN
            // column for every row, or the column lookup fails.
            DBRes.Fill(reportDataSet, "SELECT PNAME, PMORDER, PMNAME FROM PMNAME", "PMNAME");
            if (reportDataSet.Tables["PMNAME"].Rows.Count == 0)
            {
                // With no PMNAME rows the custom bands are hidden in all four views.
                claimCustomBand.Visible = false;
                mainCustomBand.Visible = false;
                detailCustomBand.Visible = false;
                brandCustomBand.Visible = false;
            }
            for (int i = 0; i < reportDataSet.Tables["PMNAME"].Rows.Count; i++)
            {
                claimView.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                claimView.Columns["custfield" + (i + 1)].VisibleIndex = i;
                mainView.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                mainView.Columns["custfield" + (i + 1)].VisibleIndex = i;
                detailView.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                detailView.Columns["custfield" + (i + 1)].VisibleIndex = i;
                brandView.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                brandView.Columns["custfield" + (i + 1)].VisibleIndex = i;
            }
        }
        #endregion
        #region onLoad
        //form load
        private void PMain_Load(object sender, EventArgs e)
        {
            // Permission variables are set before any query or control setup below.
            SetPermissionVars();
            // Loads only companies linked to UserID; U_CMPNAME is shown as "id : name", and
            // U_REQDATE and U_REQDATE_FROM are read later by Company_EditValueChanged.
            DBRes.Fill(companyDataSet, "SELECT U_CMPID, U_CMPID + ' : ' + U_CMPNAME AS U_CMPNAME, U_WHID, U_REQDATE, U_REQDATE_FROM FROM USER_COMPANY WHERE U_ID = " + UserID.ToString(), companyTable);
            companyLookUp.Properties.DataSource = companyDataSet.Tables[companyTable];
            brandCompanyLookUp.Properties.DataSource = companyDataSet.Tables[companyTable];
            // With no companies neither lookup gets a value. Otherwise the active warehouse id is
            // preselected when it appears as a U_CMPID among the user's companies, and the first
            // row's company is used when it does not; both lookups start on the same company.
            if (companyDataSet.Tables[companyTable].Rows.Count > 0)
            {
                if (companyDataSet.Tables[companyTable].Select("U_CMPID = " + DefaultSettings.active_warehouse_id.ToString()).Length != 0)
                {
                    companyLookUp.EditValue = DefaultSettings.active_warehouse_id;
                    brandCompanyLookUp.EditValue = DefaultSettings.active_warehouse_id;
                }
                else
                {
                    companyLookUp.EditValue = companyDataSet.Tables[companyTable].Rows[0]["U_CMPID"];
                    brandCompanyLookUp.EditValue = companyDataSet.Tables[companyTable].Rows[0]["U_CMPID"];
                }
            }
            // The brand date range starts three months back and ends now.
            brandStartDateEdit.EditValue = DateTime.Now.AddMonths(-3);
            brandEndDateEdit.EditValue = DateTime.Now;

            DBRes.Fill(reportDataSet, "SELECT WH_CODE, WH_NAME1 FROM WAREHOUSE", warehouseTable);
            warehouseLookUp.Properties.DataSource = reportDataSet.Tables[warehouseTable];

            // When is_OF_DB is false the detail-mode check box and the open-order band are hidden.
            if (!DefaultSettings.is_OF_DB)
            {
                detailModeCheck.Visible = false;
                openOrderBand.Visible = false;
            }

            // Custom-field captions and visibility are set once here, during load.
            SetColumnAlias();

            //ตอนเริ่มโปรแกรม ให้เลือกอันแรกก่อน
            costOptionCombo.SelectedIndex = 0;

            // Attached at the end of load, so only date changes made after this point reach these
            // handlers.
            startDateEdit.EditValueChanging += dateEdit_DATES_EditValueChanging;
            endDateEdit.EditValueChanging += dateEdit_DATEE_EditValueChanging;

        }
        #endregion
        //set month captions
        private void PMain_Load_2(object sender, EventArgs e)
        {
            // Each month item gets the caption "YYYY-MM " with a zero-padded month and a trailing
            // space, and keeps the DateTime itself in Tag; month 7 shows as "07", and AddMonths
            // carries January back to December of the year before. The items cover the current
            // month and the four before it.
            DateTime n =  DateTime.Now;
            currentMonthItem.Caption = n.Year.ToString() + "-" + (n.Month < 10 ? "0" : string.Empty) + n.Month.ToString() + " ";
            currentMonthItem.Tag = n;
            previousMonthItem1.Caption = n.AddMonths(-1).Year.ToString() + "-" + (n.AddMonths(-1).Month < 10 ? "0" : string.Empty) + n.AddMonths(-1).Month.ToString() + " ";
            previousMonthItem1.Tag = n.AddMonths(-1);
            previousMonthItem2.Caption = n.AddMonths(-2).Year.ToString() + "-" + (n.AddMonths(-2).Month < 10 ? "0" : string.Empty) + n.AddMonths(-2).Month.ToString() + " ";
            previousMonthItem2.Tag = n.AddMonths(-2);
            previousMonthItem3.Caption = n.AddMonths(-3).Year.ToString() + "-" + (n.AddMonths(-3).Month < 10 ? "0" : string.Empty) + n.AddMonths(-3).Month.ToString() + " ";
            previousMonthItem3.Tag = n.AddMonths(-3);
            previousMonthItem4.Caption = n.AddMonths(-4).Year.ToString() + "-" + (n.AddMonths(-4).Month < 10 ? "0" : string.Empty) + n.AddMonths(-4).Month.ToString() + " ";
            previousMonthItem4.Tag = n.AddMonths(-4);
            SelectCurrentMonth();
            // isLoading stays set until SelectCurrentMonth has returned.
            isLoading = false;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void Company_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A missing row makes rows[0] throw and a null EditValue fails on ToString; both
                // land in the catch, which shows the message and returns without rebinding.
                DataRow[] rows = companyDataSet.Tables[companyTable].Select("U_CMPID = " + companyLookUp.EditValue.ToString());
                bool showreq_ = false; bool showdate_ = true;
                // Request columns show only when U_REQDATE is true and either no start date is set
                // or endDateEdit's date is on or after it.
                if (!(NULL.Contains(rows[0]["U_REQDATE"])) && Convert.ToBoolean(rows[0]["U_REQDATE"]))
                {
                    if (NULL.Contains(rows[0]["U_REQDATE_FROM"]) ||
                        (!(NULL.Contains(rows[0]["U_REQDATE_FROM"])) &&
                        (endDateEdit.DateTime - Convert.ToDateTime(rows[0]["U_REQDATE_FROM"])).TotalDays >= 0))
                    {
                        showreq_ = true;
                        // requestBand is hidden only when a start date is set and startDateEdit's date
                        // is on or after it.
                        if (!(NULL.Contains(rows[0]["U_REQDATE_FROM"])))
                        {
                            if ((startDateEdit.DateTime - Convert.ToDateTime(rows[0]["U_REQDATE_FROM"])).TotalDays >= 0)
                            {
                                showdate_ = false;
                            }
                        }
                    }
                }
                if (!showreq_)
                {
                    // Without request data the request-date columns are hidden in both the master
                    // and detail views; MAT_REF gets width 140 in either branch.
                    mainView.Columns["jf_at"].Visible = false;
                    mainView.Columns["jf_prlstno"].Visible = false;
                    mainView.Columns["dpr_date"].Visible = false;
                    mainDetailView.Columns["MAT_REF"].Width = 140;
                    mainDetailView.Columns["jf_at"].Visible = false;
                    mainDetailView.Columns["jf_prlstno"].Visible = false;
                    mainDetailView.Columns["dpr_date"].Visible = false;
                }
                else
                {
                    mainView.Columns["jf_at"].Visible = true;
                    mainView.Columns["jf_prlstno"].Visible = true;
                    mainView.Columns["dpr_date"].Visible = true;
                    mainDetailView.Columns["jf_at"].Visible = true;
                    mainDetailView.Columns["jf_prlstno"].Visible = true;
                    mainDetailView.Columns["dpr_date"].Visible = true;
                    mainDetailView.Columns["MAT_REF"].Width = 140;
                }

                // With a start date D, startDateEdit at D+5 and endDateEdit at D+20, the request
                // columns show but requestBand is hidden; moving startDateEdit to D−5 shows the
                // band again.
                if (!showdate_)
                {
                    requestBand.Visible = false;
                }
                else
                {
                    requestBand.Visible = true;
                }
            }catch (Exception ex)
            {
                SetOrShowErrMsg("Something went wrong: " + ex.Message);
                return;
            }

            // Grid data is rebound only after the column and band settings for the chosen company
            // are applied.
            BindGridData();

        }
    }
}
