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
        private DataSet reportDataSet = new DataSet();
        private DataSet companyDataSet = new DataSet();
        private string tableName1 = "TABLE1";
        private string tableName2 = "TABLE2";
        private string tableName3 = "TABLE3";
        private string tableName4 = "TABLE4";
        private string tableName5 = "TABLE5";
        private string tableName6 = "TABLE6";
        private string tableName7 = "TABLE7";
        private string companyTable = "USER_COMPANY";
        private string warehouseTable = "WAREHOUSE";
        private string tableName8 = "TABLE8";
        private string tableName9 = "TABLE9";

        public PMain()
        {
            InitializeComponent();
            //set image page
            fg.Image = (Image)_static.rm.GetObject("refresh-16");
            aaf.Image = (Image)_static.rm.GetObject("xls-16");
            kp.Image = (Image)_static.rm.GetObject("xls-16");
            kq.Image = (Image)_static.rm.GetObject("xls-16");
            kr.Image = (Image)_static.rm.GetObject("xls-16");
            ri.Image = (Image)_static.rm.GetObject("xls-16");
            uc.Image = (Image)_static.rm.GetObject("xls-16");
            uz.Image = (Image)_static.rm.GetObject("xls-16");
            ux.Image = (Image)_static.rm.GetObject("edit-20");

            //clear select when click non cell
            yo.KeyDown += Gridview_KeyDown;
            ((GridView)(yo)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            yo.LostFocus += Gridview_LostFocus;
            xl.KeyDown += Gridview_KeyDown;
            ((GridView)(xl)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            xl.LostFocus += Gridview_LostFocus;
            gd.KeyDown += Gridview_KeyDown;
            ((GridView)(gd)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            gd.LostFocus += Gridview_LostFocus;
            jf.KeyDown += Gridview_KeyDown;
            ((GridView)(jf)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            jf.LostFocus += Gridview_LostFocus;
            fo.KeyDown += Gridview_KeyDown;
            ((GridView)(fo)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            fo.LostFocus += Gridview_LostFocus;
            hj.KeyDown += Gridview_KeyDown;
            ((GridView)(hj)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            hj.LostFocus += Gridview_LostFocus;
            hw.KeyDown += Gridview_KeyDown;
            ((GridView)(hw)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            hw.LostFocus += Gridview_LostFocus;
            qv.KeyDown += Gridview_KeyDown;
            ((GridView)(qv)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            qv.LostFocus += Gridview_LostFocus;
            sx.KeyDown += Gridview_KeyDown;
            ((GridView)(sx)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            sx.LostFocus += Gridview_LostFocus;
            rr.KeyDown += Gridview_KeyDown;
            ((GridView)(rr)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            rr.LostFocus += Gridview_LostFocus;
            nw.KeyDown += Gridview_KeyDown;
            ((GridView)(nw)).CustomDrawCell += new RowCellCustomDrawEventHandler(Gridview_CustomDrawCell);
            nw.LostFocus += Gridview_LostFocus;
            vb.KeyDown += Gridview_KeyDown;
            ((GridView)(vb)).CustomDrawCell += new RowCellCustomDrawEventHandler(HighlightFocusedCell);
            vb.LostFocus += Gridview_LostFocus;
        }

        //clear select when click non cell
        private void Gridview_LostFocus(object sender, EventArgs e)
        {
            ((GridView)sender).ClearSelection();
        }

        //Method 1: to copy selected cells to clipboard
        string CopySelectionToString(GridView view)
        {
            string txt = string.Empty;

            // The loop index points into the selected-row array, not at a row handle.
            for (int rowHandle = 0; rowHandle < view.SelectedRowsCount; rowHandle++)
            {
                int numRow = view.GetSelectedRows()[rowHandle];
                string tmpTxt = string.Empty;
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.GetSelectedCells(numRow))
                {
                    tmpTxt += (tmpTxt != string.Empty ? "\t" : string.Empty) + view.GetRowCellDisplayText(numRow, column);
                }
                // Cells in a row are tab-separated, and rows are joined by "\t\t\n". Two rows A,B
                // and C,D give "A\tB\t\t\nC\tD". An empty selection gives an empty string.
                txt += (txt != string.Empty ? "\t\t\n" : string.Empty) + tmpTxt;
            }
            return txt;
        }

        private void Gridview_KeyDown(object sender, KeyEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.Control && ((e.KeyCode == Keys.C) || (e.KeyCode == Keys.Insert)))
            {
                // Skipped while a cell editor is open, so the editor's own copy handles its text.
                if (!gridView.IsEditing)
                {
                    Clipboard.SetDataObject(CopySelectionToString(gridView));
                    // Marking the key handled stops the grid's built-in copy from overwriting the
                    // clipboard.
                    e.Handled = true;
                }
            }
        }
        //conditional formatting color
        private void Gridview_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative row handles are group, filter and new-item rows; they keep the grid's
            // default look.
            GridView gridView = sender as GridView;
            if (e.RowHandle < 0)
            {
                return;
            }

            //เมื่อ focus แล้ว cell ที่เลือกไว้จะ Highlight เป็น สีน้ำเงิน
            if ((gridView.IsFocusedView) && (gridView.IsCellSelected(e.RowHandle, e.Column)))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            } else
            {
                // d stays 0 when the cell is null, when the field name holds none of these
                // substrings, or when conversion fails. Such cells get no positive or negative
                // colour. The substring test is case-sensitive.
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
                            d = Convert.ToDecimal(e.CellValue);
                        }
                        catch { };
                    }

                }

                //ตรวจสอบว่าเป็นค่าติดลบหรือไม่

                if (e.Column.FieldName == "sto_qtywip" || e.Column.FieldName == "sto_qty_with_wip"
                    || e.Column.FieldName == "sto_qtycs" || e.Column.FieldName == "sto_qty_with_cs")
                {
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
                        e.Appearance.BackColor = Color.FromArgb(255, 255, 192);
                    }
                }

                //หมดอายุตัวแดง เตือนก่อนหมอด 30 วัน
                if (((DateTime.Now - gu.DateTime).TotalDays <= 30) && (e.Column.FieldName == "dpr_date" ||
                   e.Column.FieldName == "REQ_DATE"))
                    {
                    if (!(NULL.Contains(e.CellValue)))
                    {
                        // Convert.ToInt32 rounds the day difference to the nearest whole number.
                        // 29.6 days becomes 30 and gets no colour; 0.4 days becomes 0 and shows
                        // red.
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
            // Grids are unbound before their tables are removed below.
            fn.DataSource = null;
            xk.DataSource = null;
            fe.DataSource = null;
            fe.LevelTree.Nodes.Clear();
            hi.DataSource = null;
            hi.LevelTree.Nodes.Clear();
            pj.DataSource = null;
            rq.DataSource = null;
            // Relations go first, then each table's constraints, so that Tables.Clear can remove
            // the tables.
            reportDataSet.Relations.Clear();
            if (reportDataSet.Tables.IndexOf(tableName1) >= 0)
            {
                reportDataSet.Tables[tableName1].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName2) >= 0)
            {
                reportDataSet.Tables[tableName2].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName3) >= 0)
            {
                reportDataSet.Tables[tableName3].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName4) >= 0)
            {
                reportDataSet.Tables[tableName4].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName5) >= 0)
            {
                reportDataSet.Tables[tableName5].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName6) >= 0)
            {
                reportDataSet.Tables[tableName6].Constraints.Clear();
            }
            if (reportDataSet.Tables.IndexOf(tableName7) >= 0)
            {
                reportDataSet.Tables[tableName7].Constraints.Clear();
            }
            // This also removes the PMNAME and WAREHOUSE tables filled during load.
            reportDataSet.Tables.Clear();
            // The report is reloaded behind the loading form. _Relations runs only if
            // _Search succeeds.
            ShowLoading(new FLoadingForm.TheProcess(_Search), new FLoadingForm.TheActionIfSucceed(_Relations));
        }
        #endregion
        #region set_alias
        private void SetColumnAlias()
        {
            // Hides every column named custfield plus at least one more character. Columns are
            // re-shown below only for rows in PMNAME.
            for (int i = 0; i < yo.Columns.Count; i++)
            {
                if (yo.Columns[i].FieldName.Length > 9 && yo.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    yo.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < gd.Columns.Count; i++)
            {
                if (gd.Columns[i].FieldName.Length > 9 && gd.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    gd.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < fo.Columns.Count; i++)
            {
                if (fo.Columns[i].FieldName.Length > 9 && fo.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    fo.Columns[i].VisibleIndex = -1;
                }
            }
            for (int i = 0; i < vb.Columns.Count; i++)
            {
                if (vb.Columns[i].FieldName.Length > 9 && vb.Columns[i].FieldName.Substring(0, 9) == "custfield")
                {
                    vb.Columns[i].VisibleIndex = -1;
                }
            }
            DBRes.Fill(reportDataSet, "SELECT PNAME, PMORDER, PMNAME FROM PMNAME", "PMNAME");
            if (reportDataSet.Tables["PMNAME"].Rows.Count == 0)
            {
                aam.Visible = false;
                wu.Visible = false;
                abn.Visible = false;
                vs.Visible = false;
            }
            // Row i shows custfield(i+1) at position i, captioned by its PMORDER. Three rows show
            // custfield1 to custfield3 at positions 0 to 2. Each grid must have a custfield column
            // for every row.
            for (int i = 0; i < reportDataSet.Tables["PMNAME"].Rows.Count; i++)
            {
                yo.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                yo.Columns["custfield" + (i + 1)].VisibleIndex = i;
                gd.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                gd.Columns["custfield" + (i + 1)].VisibleIndex = i;
                fo.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                fo.Columns["custfield" + (i + 1)].VisibleIndex = i;
                vb.Columns["custfield" + (i + 1)].Caption = reportDataSet.Tables["PMNAME"].Rows[i]["PMORDER"].ToString();
                vb.Columns["custfield" + (i + 1)].VisibleIndex = i;
            }
        }
        #endregion
        #region onLoad
        //form load
        private void PMain_Load(object sender, EventArgs e)
        {
            SetPermissionVars();
            // Lists only the companies linked to the current user.
            DBRes.Fill(companyDataSet, "SELECT U_CMPID, U_CMPID + ' : ' + U_CMPNAME AS U_CMPNAME, U_WHID, U_REQDATE, U_REQDATE_FROM FROM USER_COMPANY WHERE U_ID = " + UserID.ToString(), companyTable);
            fj.Properties.DataSource = companyDataSet.Tables[companyTable];
            ut.Properties.DataSource = companyDataSet.Tables[companyTable];
            if (companyDataSet.Tables[companyTable].Rows.Count > 0)
            {
                // The default active warehouse id is used when it matches one of the user's
                // U_CMPID values; otherwise the first company is used. With no companies, both
                // editors stay unset.
                if (companyDataSet.Tables[companyTable].Select("U_CMPID = " + DefaultSettings.active_warehouse_id.ToString()).Length != 0)
                {
                    fj.EditValue = DefaultSettings.active_warehouse_id;
                    ut.EditValue = DefaultSettings.active_warehouse_id;
                }
                else
                {
                    fj.EditValue = companyDataSet.Tables[companyTable].Rows[0]["U_CMPID"];
                    ut.EditValue = companyDataSet.Tables[companyTable].Rows[0]["U_CMPID"];
                }
            }
            // The default range is the last three months up to now.
            uv.EditValue = DateTime.Now.AddMonths(-3);
            uu.EditValue = DateTime.Now;

            DBRes.Fill(reportDataSet, "SELECT WH_CODE, WH_NAME1 FROM WAREHOUSE", warehouseTable);
            pg.Properties.DataSource = reportDataSet.Tables[warehouseTable];

            if (!DefaultSettings.is_OF_DB)
            {
                rn.Visible = false;
                wj.Visible = false;
            }

            SetColumnAlias();

            //ตอนเริ่มโปรแกรม ให้เลือกอันแรกก่อน
            hc.SelectedIndex = 0;

            // Attached last, so these handlers react only to changes made after this point.
            gv.EditValueChanging += dateEdit_DATES_EditValueChanging;
            gu.EditValueChanging += dateEdit_DATEE_EditValueChanging;

        }
        #endregion
        //set month captions
        private void PMain_Load_2(object sender, EventArgs e)
        {
            DateTime n =  DateTime.Now;
            // Captions read year-month with a two-digit month and a trailing space, for the
            // current month and the four before it. Tag keeps the DateTime. If now is in month 2,
            // the captions run 02, 01, then the previous year's 12, 11 and 10.
            wy.Caption = n.Year.ToString() + "-" + (n.Month < 10 ? "0" : string.Empty) + n.Month.ToString() + " ";
            wy.Tag = n;
            wz.Caption = n.AddMonths(-1).Year.ToString() + "-" + (n.AddMonths(-1).Month < 10 ? "0" : string.Empty) + n.AddMonths(-1).Month.ToString() + " ";
            wz.Tag = n.AddMonths(-1);
            xa.Caption = n.AddMonths(-2).Year.ToString() + "-" + (n.AddMonths(-2).Month < 10 ? "0" : string.Empty) + n.AddMonths(-2).Month.ToString() + " ";
            xa.Tag = n.AddMonths(-2);
            xb.Caption = n.AddMonths(-3).Year.ToString() + "-" + (n.AddMonths(-3).Month < 10 ? "0" : string.Empty) + n.AddMonths(-3).Month.ToString() + " ";
            xb.Tag = n.AddMonths(-3);
            xc.Caption = n.AddMonths(-4).Year.ToString() + "-" + (n.AddMonths(-4).Month < 10 ? "0" : string.Empty) + n.AddMonths(-4).Month.ToString() + " ";
            xc.Tag = n.AddMonths(-4);
            buttonclck();
            // isLoading stays set until buttonclck has returned.
            isLoading = false;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void Company_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If no row matches, rows[0] throws. The catch below then shows the message, and
                // the return skips the reload.
                DataRow[] rows = companyDataSet.Tables[companyTable].Select("U_CMPID = " + fj.EditValue.ToString());
                bool showreq_ = false; bool showdate_ = true;
                // Request columns show only when U_REQDATE is true and either no start date is set
                // or gu's date is on or after it.
                if (!(NULL.Contains(rows[0]["U_REQDATE"])) && Convert.ToBoolean(rows[0]["U_REQDATE"]))
                {
                    if (NULL.Contains(rows[0]["U_REQDATE_FROM"]) ||
                        (!(NULL.Contains(rows[0]["U_REQDATE_FROM"])) &&
                        (gu.DateTime - Convert.ToDateTime(rows[0]["U_REQDATE_FROM"])).TotalDays >= 0))
                    {
                        showreq_ = true;
                        // wt is hidden only when a start date is set and gv's date is on or after
                        // it.
                        if (!(NULL.Contains(rows[0]["U_REQDATE_FROM"])))
                        {
                            if ((gv.DateTime - Convert.ToDateTime(rows[0]["U_REQDATE_FROM"])).TotalDays >= 0)
                            {
                                showdate_ = false;
                            }
                        }
                    }
                }
                if (!showreq_)
                {
                    gd.Columns["jf_at"].Visible = false;
                    gd.Columns["jf_prlstno"].Visible = false;
                    gd.Columns["dpr_date"].Visible = false;
                    jf.Columns["MAT_REF"].Width = 140;
                    jf.Columns["jf_at"].Visible = false;
                    jf.Columns["jf_prlstno"].Visible = false;
                    jf.Columns["dpr_date"].Visible = false;
                }
                else
                {
                    gd.Columns["jf_at"].Visible = true;
                    gd.Columns["jf_prlstno"].Visible = true;
                    gd.Columns["dpr_date"].Visible = true;
                    jf.Columns["jf_at"].Visible = true;
                    jf.Columns["jf_prlstno"].Visible = true;
                    jf.Columns["dpr_date"].Visible = true;
                    jf.Columns["MAT_REF"].Width = 140;
                }

                if (!showdate_)
                {
                    wt.Visible = false;
                }
                else
                {
                    wt.Visible = true;
                }
            }catch (Exception ex)
            {
                SetOrShowErrMsg("Something went wrong: " + ex.Message);
                return;
            }

            // Runs only when the settings above were read without error.
            BindGridData();

        }
    }
}
