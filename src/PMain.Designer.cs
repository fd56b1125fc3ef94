using PluginInterface;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Sto_Product_Report {
    partial class PMain {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls of the screen: the filter panel, one tab page per grid, the grids
        /// with their views, level views, bands and columns, the period popup menu and the timer.
        /// </summary>
        private void InitializeComponent() {
            string[] sumFields = { "ZFCNT", "ZFCNT2", "ZFCNT3", "ZFCNT4", "OKQNT", "OUTQNT", "ZCRATIO", "USERQNT2" };
            string[] custFields = { "custfield1", "custfield2", "custfield3", "custfield4", "custfield5" };
            string[] shortCost = { "cost_fin_pr", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST_DZ", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PR", "DAILY_Cost_Fin", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "MKT_CST_CM", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" };
            this.ex = new System.ComponentModel.Container();

            this.ff = new DevExpress.XtraEditors.PanelControl();
            this.fh = new DevExpress.XtraEditors.LabelControl();
            this.fj = new DevExpress.XtraEditors.LookUpEdit();
            this.fi = new DevExpress.XtraEditors.LabelControl();
            this.gv = new PluginInterface._dateEdit();
            this.gu = new PluginInterface._dateEdit();
            this.ww = new DevExpress.XtraEditors.DropDownButton();
            this.hc = new DevExpress.XtraEditors.ComboBoxEdit();
            this.fg = new DevExpress.XtraEditors.SimpleButton();
            this.mz = new DevExpress.XtraEditors.CheckEdit();
            this.ud = new DevExpress.XtraEditors.CheckEdit();
            this.abo = new DevExpress.XtraEditors.CheckEdit();
            this.rn = new DevExpress.XtraEditors.CheckEdit();
            this.ey = new DevExpress.XtraEditors.SimpleButton();
            this.ez = new DevExpress.XtraEditors.SimpleButton();
            this.fa = new DevExpress.XtraEditors.SimpleButton();
            this.wv = new DevExpress.XtraEditors.SimpleButton();
            this.fk = new DevExpress.XtraTab.XtraTabControl();
            this.xe = new DevExpress.XtraBars.BarManager(this.ex);
            this.wx = new DevExpress.XtraBars.PopupMenu(this.ex);
            this.wy = new DevExpress.XtraBars.BarButtonItem();
            this.wz = new DevExpress.XtraBars.BarButtonItem();
            this.xa = new DevExpress.XtraBars.BarButtonItem();
            this.xb = new DevExpress.XtraBars.BarButtonItem();
            this.xc = new DevExpress.XtraBars.BarButtonItem();
            this.xd = new DevExpress.XtraBars.BarButtonItem();
            this.ev = new System.Windows.Forms.Timer(this.ex);
            //
            // ff: filter panel
            //
            this.ff.Dock = System.Windows.Forms.DockStyle.Top;
            this.ff.Height = 64;
            this.ff.Controls.AddRange(new System.Windows.Forms.Control[] { this.fh, this.fj, this.fi, this.gv, this.gu, this.ww, this.hc, this.fg, this.mz, this.ud, this.abo, this.rn, this.ey, this.ez, this.fa, this.wv });
            this.fh.Text = "Company";
            this.fh.SetBounds(8, 10, 60, 20);
            this.fj.SetBounds(70, 7, 220, 22);
            this.fj.Properties.ValueMember = "U_CMPID";
            this.fj.Properties.DisplayMember = "U_CMPNAME";
            this.fj.EditValueChanged += new System.EventHandler(this.Company_EditValueChanged);
            this.fi.Text = "Date";
            this.fi.SetBounds(300, 10, 40, 20);
            this.gv.SetBounds(342, 7, 110, 22);
            this.gu.SetBounds(456, 7, 110, 22);
            this.ww.Text = "Period";
            this.ww.SetBounds(570, 6, 90, 24);
            this.ww.DropDownControl = this.wx;
            this.ww.Click += new System.EventHandler(this.ERP_Menu_2_Click);
            this.hc.SetBounds(666, 7, 150, 22);
            this.hc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.hc.Properties.Items.AddRange(new object[] { "Without cost", "With cost" });
            this.hc.SelectedIndexChanged += new System.EventHandler(this.abt);
            this.fg.Text = "Refresh";
            this.fg.SetBounds(822, 6, 90, 24);
            this.fg.Click += new System.EventHandler(this.OnRefreshRequested);
            this.mz.Text = "Up to 60 days";
            this.mz.SetBounds(8, 36, 110, 22);
            this.ud.Text = "Include zero";
            this.ud.SetBounds(122, 36, 110, 22);
            this.abo.Text = "Include inactive";
            this.abo.SetBounds(236, 36, 120, 22);
            this.rn.Text = "Detail";
            this.rn.SetBounds(360, 36, 80, 22);
            this.ey.Text = "Open document";
            this.ey.SetBounds(456, 35, 110, 24);
            this.ey.Click += new System.EventHandler(this.OpenFocusedRow);
            this.ez.Text = "Open claim";
            this.ez.SetBounds(570, 35, 90, 24);
            this.ez.Click += new System.EventHandler(this.gridView4_MouseClick);
            this.fa.Text = "FIFO";
            this.fa.SetBounds(666, 35, 70, 24);
            this.fa.Click += new System.EventHandler(this.barButtonItem10_ItemClick);
            this.wv.Text = "Print";
            this.wv.SetBounds(740, 35, 70, 24);
            this.wv.Click += new System.EventHandler(this.PrintMainGrid);
            //
            // period menu: the current month and the four before it, then a custom range
            //
            this.xe.Form = this;
            this.xe.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.wy, this.wz, this.xa, this.xb, this.xc, this.xd });
            this.wy.Id = 0;
            this.wy.Name = "wy";
            this.wy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MTD_ItemClick);
            this.wz.Id = 1;
            this.wz.Name = "wz";
            this.wz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            this.xa.Id = 2;
            this.xa.Name = "xa";
            this.xa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem13_ItemClick);
            this.xb.Id = 3;
            this.xb.Name = "xb";
            this.xb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem14_ItemClick);
            this.xc.Id = 4;
            this.xc.Name = "xc";
            this.xc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem15_ItemClick);
            this.xd.Id = 5;
            this.xd.Name = "xd";
            this.xd.Caption = "Custom range";
            this.xd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem16_ItemClick);
            this.wx.Manager = this.xe;
            this.wx.AddItems(new DevExpress.XtraBars.BarItem[] { this.wy, this.wz, this.xa, this.xb, this.xc, this.xd });
            this.ev.Interval = 100;
            this.ev.Tick += new System.EventHandler(this.Timer1_Tick);

            //
            // fk: one page per grid
            //
            this.fk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fb = new DevExpress.XtraTab.XtraTabPage();
            this.kh = new DevExpress.XtraEditors.PanelControl();
            this.kp = new DevExpress.XtraEditors.SimpleButton();
            this.fe = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.fb, "Report", this.kh, this.kp, this.ExportMainGridToExcel, this.fe);
            this.gd = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.jf = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.fe.MainView = this.gd;
            this.fe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gd, this.jf });
            InitView(this.gd, this.fe, "gd");
            InitView(this.jf, this.fe, "View11");
            this.fm = new DevExpress.XtraTab.XtraTabPage();
            this.ki = new DevExpress.XtraEditors.PanelControl();
            this.kq = new DevExpress.XtraEditors.SimpleButton();
            this.fn = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.fm, "Detail", this.ki, this.kq, this.ExportDetailGridToExcel, this.fn);
            this.fo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.fn.MainView = this.fo;
            this.fn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.fo });
            InitView(this.fo, this.fn, "fo");
            this.hh = new DevExpress.XtraTab.XtraTabPage();
            this.kj = new DevExpress.XtraEditors.PanelControl();
            this.kr = new DevExpress.XtraEditors.SimpleButton();
            this.hi = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.hh, "Ledger", this.kj, this.kr, this.ExportHistoryGridToExcel, this.hi);
            this.hj = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.hw = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.hi.MainView = this.hj;
            this.hi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.hj, this.hw });
            InitView(this.hj, this.hi, "hj");
            InitView(this.hw, this.hi, "View12");
            this.pi = new DevExpress.XtraTab.XtraTabPage();
            this.rh = new DevExpress.XtraEditors.PanelControl();
            this.ri = new DevExpress.XtraEditors.SimpleButton();
            this.pj = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.pi, "Summary", this.rh, this.ri, this.ExportArchiveGridToExcel, this.pj);
            this.qv = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.pj.MainView = this.qv;
            this.pj.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.qv });
            InitView(this.qv, this.pj, "qv");
            this.rp = new DevExpress.XtraTab.XtraTabPage();
            this.ub = new DevExpress.XtraEditors.PanelControl();
            this.uc = new DevExpress.XtraEditors.SimpleButton();
            this.rq = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.rp, "Stock", this.ub, this.uc, this.ExportPivotGridToExcel, this.rq);
            this.sx = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.rr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.rq.MainView = this.sx;
            this.rq.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.sx, this.rr });
            InitView(this.sx, this.rq, "sx");
            InitView(this.rr, this.rq, "bandedGridView1");
            this.uq = new DevExpress.XtraTab.XtraTabPage();
            this.uy = new DevExpress.XtraEditors.PanelControl();
            this.uz = new DevExpress.XtraEditors.SimpleButton();
            this.va = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.uq, "Brand", this.uy, this.uz, this.ExportTotalsGridToExcel, this.va);
            this.vb = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.va.MainView = this.vb;
            this.va.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.vb });
            InitView(this.vb, this.va, "vb");
            this.xj = new DevExpress.XtraTab.XtraTabPage();
            this.aae = new DevExpress.XtraEditors.PanelControl();
            this.aaf = new DevExpress.XtraEditors.SimpleButton();
            this.xk = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.xj, "Claims", this.aae, this.aaf, this.barButtonItem1_ItemClick, this.xk);
            this.yo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.xl = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.xk.MainView = this.yo;
            this.xk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.yo, this.xl });
            InitView(this.yo, this.xk, "yo");
            InitView(this.xl, this.xk, "xl");
            this.nu = new DevExpress.XtraTab.XtraTabPage();
            this.ox = new DevExpress.XtraEditors.PanelControl();
            this.oz = new DevExpress.XtraEditors.SimpleButton();
            this.nv = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.nu, "Permission", this.ox, this.oz, this.barButtonItem3_ItemClick, this.nv);
            this.nw = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.nv.MainView = this.nw;
            this.nv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.nw });
            InitView(this.nw, this.nv, "nw");
            this.ur = new DevExpress.XtraEditors.PanelControl();
            this.ur.Dock = System.Windows.Forms.DockStyle.Top;
            this.ur.Height = 34;
            this.us = new DevExpress.XtraEditors.LabelControl();
            this.us.Text = "Company";
            this.us.SetBounds(8, 8, 60, 20);
            this.ut = new DevExpress.XtraEditors.LookUpEdit();
            this.ut.SetBounds(70, 5, 220, 22);
            this.ut.Properties.ValueMember = "U_CMPID";
            this.ut.Properties.DisplayMember = "U_CMPNAME";
            this.uw = new DevExpress.XtraEditors.LabelControl();
            this.uw.Text = "Date";
            this.uw.SetBounds(300, 8, 40, 20);
            this.uv = new PluginInterface._dateEdit();
            this.uv.SetBounds(342, 5, 110, 22);
            this.uu = new PluginInterface._dateEdit();
            this.uu.SetBounds(456, 5, 110, 22);
            this.ux = new DevExpress.XtraEditors.SimpleButton();
            this.ux.Text = "Search";
            this.ux.SetBounds(572, 4, 90, 24);
            this.ux.Click += new System.EventHandler(this.RunWithLoading);
            this.ur.Controls.AddRange(new System.Windows.Forms.Control[] { this.us, this.ut, this.uw, this.uv, this.uu, this.ux });
            this.uq.Controls.Add(this.ur);
            this.pf = new DevExpress.XtraEditors.LabelControl();
            this.pf.Text = "Warehouse";
            this.pf.SetBounds(90, 8, 70, 20);
            this.pg = new DevExpress.XtraEditors.LookUpEdit();
            this.pg.SetBounds(162, 5, 200, 22);
            this.pg.Properties.ValueMember = "WH_CODE";
            this.pg.Properties.DisplayMember = "WH_NAME1";
            this.ph = new DevExpress.XtraEditors.SimpleButton();
            this.ph.Text = "Search";
            this.ph.SetBounds(368, 4, 80, 24);
            this.ph.Click += new System.EventHandler(this.PM_Click);
            this.oy = new DevExpress.XtraEditors.SimpleButton();
            this.oy.Text = "Print";
            this.oy.SetBounds(452, 4, 80, 24);
            this.oy.Click += new System.EventHandler(this.barButtonItem2_ItemClick);
            this.ox.Controls.AddRange(new System.Windows.Forms.Control[] { this.pf, this.pg, this.ph, this.oy });
            this.fk.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.fb, this.fm, this.hh, this.pi, this.rp, this.uq, this.xj, this.nu });
            //
            // bands and columns
            //
            this.pa = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pa.Caption = "Stock";
            this.pb = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pb.Caption = "Quantity";
            this.wt = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.wt.Caption = "Request";
            this.wj = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.wj.Caption = "Open PO";
            this.wu = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.wu.Caption = "Custom";
            this.pc = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pc.Caption = "Cost";
            this.pd = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pd.Caption = "Ratio";
            this.gd.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.pa, this.pb, this.wt, this.wj, this.wu, this.pc, this.pd });
            AddColumns(this.gd, this.pa, new string[] { "StockID", "stoic_id", "stoic_code", "stoic_name", "mov_date", "FormName", "BarCode", "MAT_REF", "jf_at", "jf_prlstno", "dpr_date", "PostDateTime", "UpdateDateTime", "data_flag" });
            AddColumns(this.gd, this.pb, new string[] { "sto_qty", "sto_qtywip", "sto_qty_with_wip", "stoPURCH", "stoMOV", "sto_sale_only" });
            AddColumns(this.gd, this.wt, new string[] { "REQ_DATE", "REQ_QTY" });
            AddColumns(this.gd, this.wj, new string[] { "OPEN_PO_QTY", "OPEN_PO_TOTAL" });
            AddColumns(this.gd, this.wu, custFields);
            AddColumns(this.gd, this.pc, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "FC_MKT_CST_2XL_DZ", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            AddColumns(this.gd, this.pd, sumFields);
            this.pe = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pe.Caption = "Line";
            this.pk = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pk.Caption = "Cost";
            this.jf.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.pe, this.pk });
            AddColumns(this.jf, this.pe, new string[] { "dtl_id", "FormName", "BarCode", "MAT_REF", "sto_qty", "jf_at", "jf_prlstno", "dpr_date" });
            AddColumns(this.jf, this.pk, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "MKT_CST", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            this.po = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.po.Caption = "Line";
            this.abn = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.abn.Caption = "Custom";
            this.pu = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.pu.Caption = "Cost";
            this.qb = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.qb.Caption = "Ratio";
            this.fo.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.po, this.abn, this.pu, this.qb });
            AddColumns(this.fo, this.po, new string[] { "dtl_id", "StockID", "FormName", "BarCode", "MAT_REF", "sto_qty", "jf_at", "jf_prlstno", "dpr_date" });
            AddColumns(this.fo, this.abn, custFields);
            AddColumns(this.fo, this.pu, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "MKT_CST", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            AddColumns(this.fo, this.qb, sumFields);
            this.qi = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.qi.Caption = "Item";
            this.qp = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.qp.Caption = "Cost";
            this.hj.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.qi, this.qp });
            AddColumns(this.hj, this.qi, new string[] { "stoic_id", "stoic_code", "stoic_name", "stoPURCH", "stoMOV", "sto_sale_only", "sto_qty" });
            AddColumns(this.hj, this.qp, shortCost);
            this.rs = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.rs.Caption = "Document";
            this.rw = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.rw.Caption = "Cost";
            this.hw.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.rs, this.rw });
            AddColumns(this.hw, this.rs, new string[] { "StockID", "mov_date", "FormName", "BarCode", "MAT_REF", "sto_qty", "stoPURCH", "sto_sale_only" });
            AddColumns(this.hw, this.rw, shortCost);
            this.sc = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sc.Caption = "Group";
            this.qv.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.sc });
            AddColumns(this.qv, this.sc, new string[] { "grp_name", "doc_count", "sto_qty", "stoPURCH", "sto_sale_only" });
            this.sj = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sj.Caption = "Item";
            this.sq = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sq.Caption = "Cost";
            this.sy = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sy.Caption = "Ratio";
            this.sx.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.sj, this.sq, this.sy });
            AddColumns(this.sx, this.sj, new string[] { "stoic_id", "stoic_code", "stoic_name", "sto_qty", "sto_qtywip", "sto_qty_with_wip" });
            AddColumns(this.sx, this.sq, shortCost);
            AddColumns(this.sx, this.sy, sumFields);
            this.ta = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ta.Caption = "Document";
            this.tg = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tg.Caption = "Cost";
            this.tn = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tn.Caption = "Ratio";
            this.rr.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.ta, this.tg, this.tn });
            AddColumns(this.rr, this.ta, new string[] { "StockID", "mov_date", "FormName", "BarCode", "sto_qty" });
            AddColumns(this.rr, this.tg, shortCost);
            AddColumns(this.rr, this.tn, sumFields);
            this.tu = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tu.Caption = "Brand";
            this.vs = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.vs.Caption = "Custom";
            this.ug = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ug.Caption = "Ratio";
            this.vb.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.tu, this.vs, this.ug });
            AddColumns(this.vb, this.tu, new string[] { "brand_name", "doc_count", "sto_qty" });
            AddColumns(this.vb, this.vs, custFields);
            AddColumns(this.vb, this.ug, sumFields);
            this.uh = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.uh.Caption = "Claim";
            this.aam = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.aam.Caption = "Custom";
            this.ui = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ui.Caption = "Cost";
            this.uj = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.uj.Caption = "Ratio";
            this.yo.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.uh, this.aam, this.ui, this.uj });
            AddColumns(this.yo, this.uh, new string[] { "FormName", "BarCode" });
            AddColumns(this.yo, this.aam, custFields);
            AddColumns(this.yo, this.ui, new string[] { "cost_fin_dz", "cost_fin_ft", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR" });
            AddColumns(this.yo, this.uj, sumFields);
            this.uk = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.uk.Caption = "Line";
            this.ul = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ul.Caption = "Cost";
            this.xl.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.uk, this.ul });
            AddColumns(this.xl, this.uk, new string[] { "FormName", "BarCode" });
            AddColumns(this.xl, this.ul, new string[] { "FC_MKT_CST_XXL", "FC_MKT_CST_XXL_DZ", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "FC_MKT_CST_XL", "FC_MKT_CST_DZ_XL", "FC_MKT_CST_PCS_XL" });
            this.um = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.um.Caption = "Permission";
            this.un = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.un.Caption = "Cost";
            this.nw.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.um, this.un });
            AddColumns(this.nw, this.um, new string[] { "FormName", "BarCode" });
            AddColumns(this.nw, this.un, shortCost);
            //
            // footer percentages: the tag of each summary item picks its pair of columns
            //
            AddSummaries(this.gd);
            this.gd.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            AddSummaries(this.yo);
            this.yo.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView2_CustomSummaryCalculate);
            AddSummaries(this.fo);
            this.fo.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView3_CustomSummaryCalculate);
            AddSummaries(this.sx);
            this.sx.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView4_CustomSummaryCalculate);
            AddSummaries(this.vb);
            this.vb.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView5_CustomSummaryCalculate);
            AddSummaries(this.rr);
            this.rr.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView6_CustomSummaryCalculate);
            //
            // opening a row and scroll sync
            //
            this.fo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OpenRowFromMouse);
            this.gd.LeftCoordChanged += new System.EventHandler(this.SyncFirstViewLeftCoord);
            this.hj.LeftCoordChanged += new System.EventHandler(this.SyncSecondViewLeftCoord);
            this.sx.LeftCoordChanged += new System.EventHandler(this.SyncPivotViewScroll);
            this.yo.LeftCoordChanged += new System.EventHandler(this.gridView2_CustomUnboundColumnData);
            //
            // PMain
            //
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.fk);
            this.Controls.Add(this.ff);
            this.Name = "PMain";
            this.Text = "Stock product report";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.Load += new System.EventHandler(this.PMain_Load_2);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
        }

        /// <summary>
        /// Lays out a tab page: a strip on top with the Excel button of the page, and the grid filling
        /// the rest.
        /// </summary>
        private static void LayOutPage(DevExpress.XtraTab.XtraTabPage page, string text, DevExpress.XtraEditors.PanelControl panel, DevExpress.XtraEditors.SimpleButton excel, EventHandler export, DevExpress.XtraGrid.GridControl grid) {
            page.Text = text;
            panel.Dock = DockStyle.Top;
            panel.Height = 34;
            excel.Text = "Excel";
            excel.SetBounds(4, 4, 80, 24);
            excel.Click += export;
            panel.Controls.Add(excel);
            grid.Dock = DockStyle.Fill;
            page.Controls.Add(grid);
            page.Controls.Add(panel);
        }

        /// <summary>
        /// Ties a view to its grid under the name the code looks it up by; cells are selected one by
        /// one and not edited.
        /// </summary>
        private static void InitView(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view, DevExpress.XtraGrid.GridControl grid, string name) {
            view.GridControl = grid;
            view.Name = name;
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsBehavior.Editable = false;
            view.OptionsSelection.MultiSelect = true;
            view.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        }

        /// <summary>
        /// Adds one column per field name to the view and places it under the band.
        /// </summary>
        private static void AddColumns(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view, DevExpress.XtraGrid.Views.BandedGrid.GridBand band, string[] fieldNames) {
            foreach (string fieldName in fieldNames) {
                var column = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
                column.FieldName = fieldName;
                column.Caption = fieldName;
                column.Name = "col" + fieldName;
                column.Visible = true;
                view.Columns.Add(column);
                band.Columns.Add(column);
            }
        }

        /// <summary>
        /// Puts the custom footer items with tags 0 to 3 on the ratio columns.
        /// </summary>
        private static void AddSummaries(DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view) {
            string[] fieldNames = { "ZFCNT2", "ZFCNT4", "OUTQNT", "USERQNT2" };
            view.OptionsView.ShowFooter = true;
            for (int tag = 0; tag < fieldNames.Length; tag++) {
                view.Columns[fieldNames[tag]].Summary.Add(new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, fieldNames[tag], "{0:n2}", tag));
            }
        }

        #endregion

        private void SyncPivotViewScroll(object sender, EventArgs e) {
            for (int i = 0; i < rq.Views.Count; i++) {
                if (rq.Views[i].Name == "bandedGridView1") {
                    (rq.Views[i] as DevExpress.XtraGrid.Views.Grid.GridView).LeftCoord = sx.LeftCoord;
                }
            }
        }
        private void PrintMainGrid(object sender, EventArgs e) {
            ShowPrint(fe, "플러그인명", System.Drawing.Printing.PaperKind.A4Rotated);
        }
        private void ExportMainGridToExcel(object sender, EventArgs e) {
            ToExcel("생산요청서", fe);
        }
        private void ExportDetailGridToExcel(object sender, EventArgs e) {
            ToExcel("수금정리표", fn);
        }
        private void ExportHistoryGridToExcel(object sender, EventArgs e) {
            ToExcel("수주정리표", hi);
        }
        private void ExportArchiveGridToExcel(object sender, EventArgs e) {
            ToExcel("출고정리", pj);
        }
        private void ExportPivotGridToExcel(object sender, EventArgs e) {
            ToExcel("생산정리[조갑]", rq);
        }
        private void ExportTotalsGridToExcel(object sender, EventArgs e) {
            ToExcel("합계정리", va);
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
            if (!_static._MouseCheck(e, fo)) return;

            string FmName = string.Empty;
            try {
                FmName = fo.GetFocusedDataRow()["FormName"].ToString();
            } catch {
                return;
            }
            if (FmName == string.Empty) return;

            DataRow r = fo.GetFocusedDataRow();
            if (OpenExtForm(FmName, r["BarCode"].ToString())) {
                OnRefreshRequested(null, null);
            }

        }

        private void OpenFocusedRow(object sender, EventArgs e) {
            var view = this.fe.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view.FocusedRowHandle < 0) return;
            DataRow r = view.GetFocusedDataRow();
            string FmName = r["FormName"].ToString();
            if (FmName == string.Empty) return;
            if (OpenExtForm(FmName, r["BarCode"].ToString())) {
                OnRefreshRequested(null, null);
            }
        }
    }
}
