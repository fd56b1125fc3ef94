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
            this.components = new System.ComponentModel.Container();

            this.filterPanel = new DevExpress.XtraEditors.PanelControl();
            this.companyLabel = new DevExpress.XtraEditors.LabelControl();
            this.companyLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.dateLabel = new DevExpress.XtraEditors.LabelControl();
            this.startDateEdit = new PluginInterface._dateEdit();
            this.endDateEdit = new PluginInterface._dateEdit();
            this.periodButton = new DevExpress.XtraEditors.DropDownButton();
            this.costOptionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.onlyActiveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.includeZeroCheck = new DevExpress.XtraEditors.CheckEdit();
            this.includeInactiveCheck = new DevExpress.XtraEditors.CheckEdit();
            this.detailModeCheck = new DevExpress.XtraEditors.CheckEdit();
            this.openDocumentButton = new DevExpress.XtraEditors.SimpleButton();
            this.openClaimButton = new DevExpress.XtraEditors.SimpleButton();
            this.fifoButton = new DevExpress.XtraEditors.SimpleButton();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.periodMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.currentMonthItem = new DevExpress.XtraBars.BarButtonItem();
            this.previousMonthItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.previousMonthItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.previousMonthItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.previousMonthItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.customRangeItem = new DevExpress.XtraBars.BarButtonItem();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            //
            // filterPanel
            //
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Height = 64;
            this.filterPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.companyLabel, this.companyLookUp, this.dateLabel, this.startDateEdit, this.endDateEdit, this.periodButton, this.costOptionCombo, this.refreshButton, this.onlyActiveCheck, this.includeZeroCheck, this.includeInactiveCheck, this.detailModeCheck, this.openDocumentButton, this.openClaimButton, this.fifoButton, this.printButton });
            this.companyLabel.Text = "Company";
            this.companyLabel.SetBounds(8, 10, 60, 20);
            this.companyLookUp.SetBounds(70, 7, 220, 22);
            this.companyLookUp.Properties.ValueMember = "U_CMPID";
            this.companyLookUp.Properties.DisplayMember = "U_CMPNAME";
            this.companyLookUp.EditValueChanged += new System.EventHandler(this.Company_EditValueChanged);
            this.dateLabel.Text = "Date";
            this.dateLabel.SetBounds(300, 10, 40, 20);
            this.startDateEdit.SetBounds(342, 7, 110, 22);
            this.endDateEdit.SetBounds(456, 7, 110, 22);
            this.periodButton.Text = "Period";
            this.periodButton.SetBounds(570, 6, 90, 24);
            this.periodButton.DropDownControl = this.periodMenu;
            this.periodButton.Click += new System.EventHandler(this.periodButton_Click);
            this.costOptionCombo.SetBounds(666, 7, 150, 22);
            this.costOptionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.costOptionCombo.Properties.Items.AddRange(new object[] { "Without cost", "With cost" });
            this.costOptionCombo.SelectedIndexChanged += new System.EventHandler(this.ApplyCostOption);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.SetBounds(822, 6, 90, 24);
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshRequested);
            this.onlyActiveCheck.Text = "Up to 60 days";
            this.onlyActiveCheck.SetBounds(8, 36, 110, 22);
            this.includeZeroCheck.Text = "Include zero";
            this.includeZeroCheck.SetBounds(122, 36, 110, 22);
            this.includeInactiveCheck.Text = "Include inactive";
            this.includeInactiveCheck.SetBounds(236, 36, 120, 22);
            this.detailModeCheck.Text = "Detail";
            this.detailModeCheck.SetBounds(360, 36, 80, 22);
            this.openDocumentButton.Text = "Open document";
            this.openDocumentButton.SetBounds(456, 35, 110, 24);
            this.openDocumentButton.Click += new System.EventHandler(this.OpenFocusedRow);
            this.openClaimButton.Text = "Open claim";
            this.openClaimButton.SetBounds(570, 35, 90, 24);
            this.openClaimButton.Click += new System.EventHandler(this.OpenClaimRow);
            this.fifoButton.Text = "FIFO";
            this.fifoButton.SetBounds(666, 35, 70, 24);
            this.fifoButton.Click += new System.EventHandler(this.OpenFifoScreen);
            this.printButton.Text = "Print";
            this.printButton.SetBounds(740, 35, 70, 24);
            this.printButton.Click += new System.EventHandler(this.PrintMainGrid);
            //
            // period menu: the current month and the four before it, then a custom range
            //
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.currentMonthItem, this.previousMonthItem1, this.previousMonthItem2, this.previousMonthItem3, this.previousMonthItem4, this.customRangeItem });
            this.currentMonthItem.Id = 0;
            this.currentMonthItem.Name = "currentMonthItem";
            this.currentMonthItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MTD_ItemClick);
            this.previousMonthItem1.Id = 1;
            this.previousMonthItem1.Name = "previousMonthItem1";
            this.previousMonthItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.previousMonthItem1_ItemClick);
            this.previousMonthItem2.Id = 2;
            this.previousMonthItem2.Name = "previousMonthItem2";
            this.previousMonthItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.previousMonthItem2_ItemClick);
            this.previousMonthItem3.Id = 3;
            this.previousMonthItem3.Name = "previousMonthItem3";
            this.previousMonthItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.previousMonthItem3_ItemClick);
            this.previousMonthItem4.Id = 4;
            this.previousMonthItem4.Name = "previousMonthItem4";
            this.previousMonthItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.previousMonthItem4_ItemClick);
            this.customRangeItem.Id = 5;
            this.customRangeItem.Name = "customRangeItem";
            this.customRangeItem.Caption = "Custom range";
            this.customRangeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.customRangeItem_ItemClick);
            this.periodMenu.Manager = this.barManager;
            this.periodMenu.AddItems(new DevExpress.XtraBars.BarItem[] { this.currentMonthItem, this.previousMonthItem1, this.previousMonthItem2, this.previousMonthItem3, this.previousMonthItem4, this.customRangeItem });
            this.blinkTimer.Interval = 100;
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);

            //
            // tabControl: one page per grid
            //
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPage = new DevExpress.XtraTab.XtraTabPage();
            this.mainButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.mainExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.mainPage, "Report", this.mainButtonPanel, this.mainExcelButton, this.ExportMainGridToExcel, this.mainGrid);
            this.mainView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.mainDetailView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.mainGrid.MainView = this.mainView;
            this.mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mainView, this.mainDetailView });
            InitView(this.mainView, this.mainGrid, "mainView");
            InitView(this.mainDetailView, this.mainGrid, "View11");
            this.detailPage = new DevExpress.XtraTab.XtraTabPage();
            this.detailButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.detailExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.detailGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.detailPage, "Detail", this.detailButtonPanel, this.detailExcelButton, this.ExportDetailGridToExcel, this.detailGrid);
            this.detailView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.detailGrid.MainView = this.detailView;
            this.detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.detailView });
            InitView(this.detailView, this.detailGrid, "detailView");
            this.ledgerPage = new DevExpress.XtraTab.XtraTabPage();
            this.ledgerButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.ledgerExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.ledgerGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.ledgerPage, "Ledger", this.ledgerButtonPanel, this.ledgerExcelButton, this.ExportHistoryGridToExcel, this.ledgerGrid);
            this.ledgerView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.ledgerDetailView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.ledgerGrid.MainView = this.ledgerView;
            this.ledgerGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.ledgerView, this.ledgerDetailView });
            InitView(this.ledgerView, this.ledgerGrid, "ledgerView");
            InitView(this.ledgerDetailView, this.ledgerGrid, "View12");
            this.summaryPage = new DevExpress.XtraTab.XtraTabPage();
            this.summaryButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.summaryExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.summaryGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.summaryPage, "Summary", this.summaryButtonPanel, this.summaryExcelButton, this.ExportArchiveGridToExcel, this.summaryGrid);
            this.summaryView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.summaryGrid.MainView = this.summaryView;
            this.summaryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.summaryView });
            InitView(this.summaryView, this.summaryGrid, "summaryView");
            this.stockPage = new DevExpress.XtraTab.XtraTabPage();
            this.stockButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.stockExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.stockGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.stockPage, "Stock", this.stockButtonPanel, this.stockExcelButton, this.ExportPivotGridToExcel, this.stockGrid);
            this.stockView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.stockDetailView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.stockGrid.MainView = this.stockView;
            this.stockGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.stockView, this.stockDetailView });
            InitView(this.stockView, this.stockGrid, "stockView");
            InitView(this.stockDetailView, this.stockGrid, "bandedGridView1");
            this.brandPage = new DevExpress.XtraTab.XtraTabPage();
            this.brandButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.brandExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.brandGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.brandPage, "Brand", this.brandButtonPanel, this.brandExcelButton, this.ExportTotalsGridToExcel, this.brandGrid);
            this.brandView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.brandGrid.MainView = this.brandView;
            this.brandGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.brandView });
            InitView(this.brandView, this.brandGrid, "brandView");
            this.claimPage = new DevExpress.XtraTab.XtraTabPage();
            this.claimButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.claimExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.claimGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.claimPage, "Claims", this.claimButtonPanel, this.claimExcelButton, this.ExportClaimGridToExcel, this.claimGrid);
            this.claimView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.claimDetailView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.claimGrid.MainView = this.claimView;
            this.claimGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.claimView, this.claimDetailView });
            InitView(this.claimView, this.claimGrid, "claimView");
            InitView(this.claimDetailView, this.claimGrid, "claimDetailView");
            this.permissionPage = new DevExpress.XtraTab.XtraTabPage();
            this.permissionButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.permissionExcelButton = new DevExpress.XtraEditors.SimpleButton();
            this.permissionGrid = new DevExpress.XtraGrid.GridControl();
            LayOutPage(this.permissionPage, "Permission", this.permissionButtonPanel, this.permissionExcelButton, this.ExportPermissionGridToExcel, this.permissionGrid);
            this.permissionView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.permissionGrid.MainView = this.permissionView;
            this.permissionGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.permissionView });
            InitView(this.permissionView, this.permissionGrid, "permissionView");
            this.brandFilterPanel = new DevExpress.XtraEditors.PanelControl();
            this.brandFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.brandFilterPanel.Height = 34;
            this.brandCompanyLabel = new DevExpress.XtraEditors.LabelControl();
            this.brandCompanyLabel.Text = "Company";
            this.brandCompanyLabel.SetBounds(8, 8, 60, 20);
            this.brandCompanyLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.brandCompanyLookUp.SetBounds(70, 5, 220, 22);
            this.brandCompanyLookUp.Properties.ValueMember = "U_CMPID";
            this.brandCompanyLookUp.Properties.DisplayMember = "U_CMPNAME";
            this.brandDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.brandDateLabel.Text = "Date";
            this.brandDateLabel.SetBounds(300, 8, 40, 20);
            this.brandStartDateEdit = new PluginInterface._dateEdit();
            this.brandStartDateEdit.SetBounds(342, 5, 110, 22);
            this.brandEndDateEdit = new PluginInterface._dateEdit();
            this.brandEndDateEdit.SetBounds(456, 5, 110, 22);
            this.brandSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.brandSearchButton.Text = "Search";
            this.brandSearchButton.SetBounds(572, 4, 90, 24);
            this.brandSearchButton.Click += new System.EventHandler(this.RunWithLoading);
            this.brandFilterPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.brandCompanyLabel, this.brandCompanyLookUp, this.brandDateLabel, this.brandStartDateEdit, this.brandEndDateEdit, this.brandSearchButton });
            this.brandPage.Controls.Add(this.brandFilterPanel);
            this.warehouseLabel = new DevExpress.XtraEditors.LabelControl();
            this.warehouseLabel.Text = "Warehouse";
            this.warehouseLabel.SetBounds(90, 8, 70, 20);
            this.warehouseLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.warehouseLookUp.SetBounds(162, 5, 200, 22);
            this.warehouseLookUp.Properties.ValueMember = "WH_CODE";
            this.warehouseLookUp.Properties.DisplayMember = "WH_NAME1";
            this.permissionSearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.permissionSearchButton.Text = "Search";
            this.permissionSearchButton.SetBounds(368, 4, 80, 24);
            this.permissionSearchButton.Click += new System.EventHandler(this.PM_Click);
            this.permissionPrintButton = new DevExpress.XtraEditors.SimpleButton();
            this.permissionPrintButton.Text = "Print";
            this.permissionPrintButton.SetBounds(452, 4, 80, 24);
            this.permissionPrintButton.Click += new System.EventHandler(this.PrintPermissionGrid);
            this.permissionButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.warehouseLabel, this.warehouseLookUp, this.permissionSearchButton, this.permissionPrintButton });
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.mainPage, this.detailPage, this.ledgerPage, this.summaryPage, this.stockPage, this.brandPage, this.claimPage, this.permissionPage });
            //
            // bands and columns
            //
            this.mainStockBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainStockBand.Caption = "Stock";
            this.mainQuantityBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainQuantityBand.Caption = "Quantity";
            this.requestBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.requestBand.Caption = "Request";
            this.openOrderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.openOrderBand.Caption = "Open PO";
            this.mainCustomBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainCustomBand.Caption = "Custom";
            this.mainCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainCostBand.Caption = "Cost";
            this.mainRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainRatioBand.Caption = "Ratio";
            this.mainView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.mainStockBand, this.mainQuantityBand, this.requestBand, this.openOrderBand, this.mainCustomBand, this.mainCostBand, this.mainRatioBand });
            AddColumns(this.mainView, this.mainStockBand, new string[] { "StockID", "stoic_id", "stoic_code", "stoic_name", "mov_date", "FormName", "BarCode", "MAT_REF", "jf_at", "jf_prlstno", "dpr_date", "PostDateTime", "UpdateDateTime", "data_flag" });
            AddColumns(this.mainView, this.mainQuantityBand, new string[] { "sto_qty", "sto_qtywip", "sto_qty_with_wip", "stoPURCH", "stoMOV", "sto_sale_only" });
            AddColumns(this.mainView, this.requestBand, new string[] { "REQ_DATE", "REQ_QTY" });
            AddColumns(this.mainView, this.openOrderBand, new string[] { "OPEN_PO_QTY", "OPEN_PO_TOTAL" });
            AddColumns(this.mainView, this.mainCustomBand, custFields);
            AddColumns(this.mainView, this.mainCostBand, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "FC_MKT_CST_2XL_DZ", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            AddColumns(this.mainView, this.mainRatioBand, sumFields);
            this.mainDetailLineBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainDetailLineBand.Caption = "Line";
            this.mainDetailCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.mainDetailCostBand.Caption = "Cost";
            this.mainDetailView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.mainDetailLineBand, this.mainDetailCostBand });
            AddColumns(this.mainDetailView, this.mainDetailLineBand, new string[] { "dtl_id", "FormName", "BarCode", "MAT_REF", "sto_qty", "jf_at", "jf_prlstno", "dpr_date" });
            AddColumns(this.mainDetailView, this.mainDetailCostBand, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "MKT_CST", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            this.detailLineBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.detailLineBand.Caption = "Line";
            this.detailCustomBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.detailCustomBand.Caption = "Custom";
            this.detailCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.detailCostBand.Caption = "Cost";
            this.detailRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.detailRatioBand.Caption = "Ratio";
            this.detailView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.detailLineBand, this.detailCustomBand, this.detailCostBand, this.detailRatioBand });
            AddColumns(this.detailView, this.detailLineBand, new string[] { "dtl_id", "StockID", "FormName", "BarCode", "MAT_REF", "sto_qty", "jf_at", "jf_prlstno", "dpr_date" });
            AddColumns(this.detailView, this.detailCustomBand, custFields);
            AddColumns(this.detailView, this.detailCostBand, new string[] { "cost_fin_pcs", "cost_fin_pr", "cost_fin_dz", "cost_fin_ft", "cost_fin_st", "cost_fin_sq", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_PCS", "DAILY_Cost_PR", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_FT", "DAILY_Cost_Fin_CM", "DAILY_Cost_ST", "MKT_CST", "MKT_CST_CM", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR", "MKT_CST_SQF", "Cost_Fin_nocm" });
            AddColumns(this.detailView, this.detailRatioBand, sumFields);
            this.ledgerItemBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ledgerItemBand.Caption = "Item";
            this.ledgerCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ledgerCostBand.Caption = "Cost";
            this.ledgerView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.ledgerItemBand, this.ledgerCostBand });
            AddColumns(this.ledgerView, this.ledgerItemBand, new string[] { "stoic_id", "stoic_code", "stoic_name", "stoPURCH", "stoMOV", "sto_sale_only", "sto_qty" });
            AddColumns(this.ledgerView, this.ledgerCostBand, shortCost);
            this.ledgerDetailDocumentBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ledgerDetailDocumentBand.Caption = "Document";
            this.ledgerDetailCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ledgerDetailCostBand.Caption = "Cost";
            this.ledgerDetailView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.ledgerDetailDocumentBand, this.ledgerDetailCostBand });
            AddColumns(this.ledgerDetailView, this.ledgerDetailDocumentBand, new string[] { "StockID", "mov_date", "FormName", "BarCode", "MAT_REF", "sto_qty", "stoPURCH", "sto_sale_only" });
            AddColumns(this.ledgerDetailView, this.ledgerDetailCostBand, shortCost);
            this.summaryGroupBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.summaryGroupBand.Caption = "Group";
            this.summaryView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.summaryGroupBand });
            AddColumns(this.summaryView, this.summaryGroupBand, new string[] { "grp_name", "doc_count", "sto_qty", "stoPURCH", "sto_sale_only" });
            this.stockItemBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockItemBand.Caption = "Item";
            this.stockCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockCostBand.Caption = "Cost";
            this.stockRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockRatioBand.Caption = "Ratio";
            this.stockView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.stockItemBand, this.stockCostBand, this.stockRatioBand });
            AddColumns(this.stockView, this.stockItemBand, new string[] { "stoic_id", "stoic_code", "stoic_name", "sto_qty", "sto_qtywip", "sto_qty_with_wip" });
            AddColumns(this.stockView, this.stockCostBand, shortCost);
            AddColumns(this.stockView, this.stockRatioBand, sumFields);
            this.stockDetailDocumentBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockDetailDocumentBand.Caption = "Document";
            this.stockDetailCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockDetailCostBand.Caption = "Cost";
            this.stockDetailRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.stockDetailRatioBand.Caption = "Ratio";
            this.stockDetailView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.stockDetailDocumentBand, this.stockDetailCostBand, this.stockDetailRatioBand });
            AddColumns(this.stockDetailView, this.stockDetailDocumentBand, new string[] { "StockID", "mov_date", "FormName", "BarCode", "sto_qty" });
            AddColumns(this.stockDetailView, this.stockDetailCostBand, shortCost);
            AddColumns(this.stockDetailView, this.stockDetailRatioBand, sumFields);
            this.brandBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.brandBand.Caption = "Brand";
            this.brandCustomBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.brandCustomBand.Caption = "Custom";
            this.brandRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.brandRatioBand.Caption = "Ratio";
            this.brandView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.brandBand, this.brandCustomBand, this.brandRatioBand });
            AddColumns(this.brandView, this.brandBand, new string[] { "brand_name", "doc_count", "sto_qty" });
            AddColumns(this.brandView, this.brandCustomBand, custFields);
            AddColumns(this.brandView, this.brandRatioBand, sumFields);
            this.claimBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimBand.Caption = "Claim";
            this.claimCustomBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimCustomBand.Caption = "Custom";
            this.claimCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimCostBand.Caption = "Cost";
            this.claimRatioBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimRatioBand.Caption = "Ratio";
            this.claimView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.claimBand, this.claimCustomBand, this.claimCostBand, this.claimRatioBand });
            AddColumns(this.claimView, this.claimBand, new string[] { "FormName", "BarCode" });
            AddColumns(this.claimView, this.claimCustomBand, custFields);
            AddColumns(this.claimView, this.claimCostBand, new string[] { "cost_fin_dz", "cost_fin_ft", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "MKT_CST_DZ", "MKT_CST_PCS", "MKT_CST_PR" });
            AddColumns(this.claimView, this.claimRatioBand, sumFields);
            this.claimDetailLineBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimDetailLineBand.Caption = "Line";
            this.claimDetailCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.claimDetailCostBand.Caption = "Cost";
            this.claimDetailView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.claimDetailLineBand, this.claimDetailCostBand });
            AddColumns(this.claimDetailView, this.claimDetailLineBand, new string[] { "FormName", "BarCode" });
            AddColumns(this.claimDetailView, this.claimDetailCostBand, new string[] { "FC_MKT_CST_XXL", "FC_MKT_CST_XXL_DZ", "FC_MKT_CST", "FC_MKT_CST_DZ", "FC_MKT_CST_PCS", "FC_MKT_CST_PR", "FC_MKT_CST_SQF", "DAILY_Cost_CM", "DAILY_Cost_DZ", "DAILY_Cost_SQF", "DAILY_Cost_Fin", "DAILY_Cost_ST_CM", "FC_MKT_CST_2XL", "DAILY_Cost_FT", "FC_MKT_CST_XL", "FC_MKT_CST_DZ_XL", "FC_MKT_CST_PCS_XL" });
            this.permissionBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.permissionBand.Caption = "Permission";
            this.permissionCostBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.permissionCostBand.Caption = "Cost";
            this.permissionView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.permissionBand, this.permissionCostBand });
            AddColumns(this.permissionView, this.permissionBand, new string[] { "FormName", "BarCode" });
            AddColumns(this.permissionView, this.permissionCostBand, shortCost);
            //
            // footer percentages: the tag of each summary item picks its pair of columns
            //
            AddSummaries(this.mainView);
            this.mainView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.mainView_CustomSummaryCalculate);
            AddSummaries(this.claimView);
            this.claimView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.claimView_CustomSummaryCalculate);
            AddSummaries(this.detailView);
            this.detailView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.detailView_CustomSummaryCalculate);
            AddSummaries(this.stockView);
            this.stockView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.stockView_CustomSummaryCalculate);
            AddSummaries(this.brandView);
            this.brandView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.brandView_CustomSummaryCalculate);
            AddSummaries(this.stockDetailView);
            this.stockDetailView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.stockDetailView_CustomSummaryCalculate);
            //
            // opening a row and scroll sync
            //
            this.detailView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OpenRowFromMouse);
            this.mainView.LeftCoordChanged += new System.EventHandler(this.SyncMainViewScroll);
            this.ledgerView.LeftCoordChanged += new System.EventHandler(this.SyncLedgerViewScroll);
            this.stockView.LeftCoordChanged += new System.EventHandler(this.SyncStockViewScroll);
            this.claimView.LeftCoordChanged += new System.EventHandler(this.SyncClaimViewScroll);
            //
            // PMain
            //
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.filterPanel);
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

        private void SyncStockViewScroll(object sender, EventArgs e) {
            for (int i = 0; i < stockGrid.Views.Count; i++) {
                if (stockGrid.Views[i].Name == "bandedGridView1") {
                    (stockGrid.Views[i] as DevExpress.XtraGrid.Views.Grid.GridView).LeftCoord = stockView.LeftCoord;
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
            ToExcel("수주정리표", ledgerGrid);
        }
        private void ExportArchiveGridToExcel(object sender, EventArgs e) {
            ToExcel("출고정리", summaryGrid);
        }
        private void ExportPivotGridToExcel(object sender, EventArgs e) {
            ToExcel("생산정리[조갑]", stockGrid);
        }
        private void ExportTotalsGridToExcel(object sender, EventArgs e) {
            ToExcel("합계정리", brandGrid);
        }
        private void RunWithLoading(object sender, EventArgs e) {
            ShowLoading(new FLoadingForm.TheProcess(LoadBrandReportData), new FLoadingForm.TheActionIfSucceed(BindBrandGrid));
        }
        private void HighlightFocusedCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view.IsFocusedView && view.IsCellSelected(e.RowHandle, e.Column)) {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
        }
        private void OpenRowFromMouse(object sender, MouseEventArgs e) {
            if (!_static._MouseCheck(e, detailView)) return;

            string FmName = string.Empty;
            try {
                FmName = detailView.GetFocusedDataRow()["FormName"].ToString();
            } catch {
                return;
            }
            if (FmName == string.Empty) return;

            DataRow r = detailView.GetFocusedDataRow();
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
    }
}
