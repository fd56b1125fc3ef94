namespace Sto_Product_Report
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using PluginInterface;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Resets column visibility on fo, yo, xl, gd, jf, hj, hw, sx, rr and nw, then hides a set
        /// of cost and market-price columns that depends on hc.SelectedIndex. Showing everything
        /// first means each call starts from scratch. A column hidden for one index is shown again
        /// on the next call if the index has changed or is_can_see_cost is now true.
        /// </summary>
        private void abt(object E, EventArgs EE)
        {
            // One counter is reused by every loop below. Each loop sets it back to zero before it
            // starts.
            int count;
            // The length test has to come first. Substring(0, 10) then only runs on field names of
            // ten or more characters. On a shorter name it would throw ArgumentOutOfRangeException
            // and stop the reset partway.
            for (count = 0; count < this.fo.Columns.Count; count = count + 1)
                if ((this.fo.Columns[count].FieldName.Length <= 9) || !(this.fo.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.fo.Columns[count].Visible = true;
            for (count = 0; count < this.yo.Columns.Count; count = count + 1)
                if ((this.yo.Columns[count].FieldName.Length <= 9) || !(this.yo.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.yo.Columns[count].Visible = true;
            for (count = 0; count < this.xl.Columns.Count; count = count + 1)
                if ((this.xl.Columns[count].FieldName.Length <= 9) || !(this.xl.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.xl.Columns[count].Visible = true;
            // On gd, PostDateTime, UpdateDateTime and data_flag are never set visible here. They
            // are not hidden either, so they keep whatever visibility they already had before this
            // call.
            for (count = 0; count < this.gd.Columns.Count; count = count + 1)
                if ((this.gd.Columns[count].FieldName.Length <= 9) || !(this.gd.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    if (((this.gd.Columns[count].FieldName != "PostDateTime") && (this.gd.Columns[count].FieldName != "UpdateDateTime")) && (this.gd.Columns[count].FieldName != "data_flag"))
                        this.gd.Columns[count].Visible = true;
            for (count = 0; count < this.jf.Columns.Count; count = count + 1)
                if ((this.jf.Columns[count].FieldName.Length <= 9) || !(this.jf.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.jf.Columns[count].Visible = true;
            // hj, hw, sx, rr and nw have no field-name test, so every one of their columns is set
            // visible.
            for (count = 0; count < this.hj.Columns.Count; count = count + 1)
                this.hj.Columns[count].Visible = true;
            for (count = 0; count < this.hw.Columns.Count; count = count + 1)
                this.hw.Columns[count].Visible = true;
            for (count = 0; count < this.sx.Columns.Count; count = count + 1)
                this.sx.Columns[count].Visible = true;
            for (count = 0; count < this.rr.Columns.Count; count = count + 1)
                this.rr.Columns[count].Visible = true;
            for (count = 0; count < this.nw.Columns.Count; count = count + 1)
                this.nw.Columns[count].Visible = true;
            // On index 0 these columns are hidden whatever is_can_see_cost holds. Each view has
            // its own list. The shorter lists for hj, hw, sx, rr and nw hide only some of the
            // per-unit variants, so the rest stay visible.
            if (this.hc.SelectedIndex == 0)
            {
                // Every field name looked up by name in this block must exist as a column of that
                // view. The lookup result is used directly, so a renamed or dropped field stops
                // the method at that line. Any columns later in the list then stay visible.
                this.fo.Columns["cost_fin_pcs"].Visible = false;
                this.fo.Columns["cost_fin_pr"].Visible = false;
                this.fo.Columns["cost_fin_dz"].Visible = false;
                this.fo.Columns["cost_fin_ft"].Visible = false;
                this.fo.Columns["cost_fin_st"].Visible = false;
                this.fo.Columns["cost_fin_sq"].Visible = false;
                this.fo.Columns["FC_MKT_CST"].Visible = false;
                this.fo.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.fo.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.fo.Columns["FC_MKT_CST_PR"].Visible = false;
                this.fo.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.fo.Columns["DAILY_Cost_CM"].Visible = false;
                this.fo.Columns["DAILY_Cost_DZ"].Visible = false;
                this.fo.Columns["DAILY_Cost_PCS"].Visible = false;
                this.fo.Columns["DAILY_Cost_PR"].Visible = false;
                this.fo.Columns["DAILY_Cost_SQF"].Visible = false;
                this.fo.Columns["DAILY_Cost_Fin"].Visible = false;
                this.fo.Columns["DAILY_Cost_FT"].Visible = false;
                this.fo.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.fo.Columns["DAILY_Cost_ST"].Visible = false;
                this.fo.Columns["MKT_CST"].Visible = false;
                this.fo.Columns["MKT_CST_CM"].Visible = false;
                this.fo.Columns["MKT_CST_DZ"].Visible = false;
                this.fo.Columns["MKT_CST_PCS"].Visible = false;
                this.fo.Columns["MKT_CST_PR"].Visible = false;
                this.fo.Columns["MKT_CST_SQF"].Visible = false;
                this.fo.Columns["Cost_Fin_nocm"].Visible = false;
                // yo has its own list and is not a copy of fo's. It hides DAILY_Cost_ST_CM and
                // FC_MKT_CST_2XL, which fo does not touch. It leaves cost_fin_pcs and MKT_CST
                // visible.
                this.yo.Columns["cost_fin_dz"].Visible = false;
                this.yo.Columns["cost_fin_ft"].Visible = false;
                this.yo.Columns["FC_MKT_CST"].Visible = false;
                this.yo.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.yo.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.yo.Columns["FC_MKT_CST_PR"].Visible = false;
                this.yo.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.yo.Columns["DAILY_Cost_CM"].Visible = false;
                this.yo.Columns["DAILY_Cost_DZ"].Visible = false;
                this.yo.Columns["DAILY_Cost_SQF"].Visible = false;
                this.yo.Columns["DAILY_Cost_Fin"].Visible = false;
                this.yo.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.yo.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.yo.Columns["DAILY_Cost_FT"].Visible = false;
                this.yo.Columns["MKT_CST_DZ"].Visible = false;
                this.yo.Columns["MKT_CST_PCS"].Visible = false;
                this.yo.Columns["MKT_CST_PR"].Visible = false;
                // xl is the only view whose list includes the XXL and XL variants. A field added
                // to xl's data with a new size suffix will stay visible unless it is listed here.
                this.xl.Columns["FC_MKT_CST_XXL"].Visible = false;
                this.xl.Columns["FC_MKT_CST_XXL_DZ"].Visible = false;
                this.xl.Columns["FC_MKT_CST"].Visible = false;
                this.xl.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.xl.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.xl.Columns["FC_MKT_CST_PR"].Visible = false;
                this.xl.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.xl.Columns["DAILY_Cost_CM"].Visible = false;
                this.xl.Columns["DAILY_Cost_DZ"].Visible = false;
                this.xl.Columns["DAILY_Cost_SQF"].Visible = false;
                this.xl.Columns["DAILY_Cost_Fin"].Visible = false;
                this.xl.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.xl.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.xl.Columns["DAILY_Cost_FT"].Visible = false;
                this.xl.Columns["FC_MKT_CST_XL"].Visible = false;
                this.xl.Columns["FC_MKT_CST_DZ_XL"].Visible = false;
                this.xl.Columns["FC_MKT_CST_PCS_XL"].Visible = false;
                // gd's list is fo's list plus DAILY_Cost_ST_CM, FC_MKT_CST_2XL and
                // FC_MKT_CST_2XL_DZ, and minus MKT_CST.
                this.gd.Columns["cost_fin_pcs"].Visible = false;
                this.gd.Columns["cost_fin_pr"].Visible = false;
                this.gd.Columns["cost_fin_dz"].Visible = false;
                this.gd.Columns["cost_fin_ft"].Visible = false;
                this.gd.Columns["cost_fin_st"].Visible = false;
                this.gd.Columns["cost_fin_sq"].Visible = false;
                this.gd.Columns["FC_MKT_CST"].Visible = false;
                this.gd.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.gd.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.gd.Columns["FC_MKT_CST_PR"].Visible = false;
                this.gd.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.gd.Columns["DAILY_Cost_CM"].Visible = false;
                this.gd.Columns["DAILY_Cost_DZ"].Visible = false;
                this.gd.Columns["DAILY_Cost_PCS"].Visible = false;
                this.gd.Columns["DAILY_Cost_PR"].Visible = false;
                this.gd.Columns["DAILY_Cost_SQF"].Visible = false;
                this.gd.Columns["DAILY_Cost_Fin"].Visible = false;
                this.gd.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.gd.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.gd.Columns["DAILY_Cost_FT"].Visible = false;
                this.gd.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.gd.Columns["DAILY_Cost_ST"].Visible = false;
                this.gd.Columns["FC_MKT_CST_2XL_DZ"].Visible = false;
                this.gd.Columns["MKT_CST_CM"].Visible = false;
                this.gd.Columns["MKT_CST_DZ"].Visible = false;
                this.gd.Columns["MKT_CST_PCS"].Visible = false;
                this.gd.Columns["MKT_CST_PR"].Visible = false;
                this.gd.Columns["MKT_CST_SQF"].Visible = false;
                this.gd.Columns["Cost_Fin_nocm"].Visible = false;
                // jf's list is fo's list plus DAILY_Cost_ST_CM and FC_MKT_CST_2XL.
                this.jf.Columns["cost_fin_pcs"].Visible = false;
                this.jf.Columns["cost_fin_pr"].Visible = false;
                this.jf.Columns["cost_fin_dz"].Visible = false;
                this.jf.Columns["cost_fin_ft"].Visible = false;
                this.jf.Columns["cost_fin_st"].Visible = false;
                this.jf.Columns["cost_fin_sq"].Visible = false;
                this.jf.Columns["FC_MKT_CST"].Visible = false;
                this.jf.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.jf.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.jf.Columns["FC_MKT_CST_PR"].Visible = false;
                this.jf.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.jf.Columns["DAILY_Cost_CM"].Visible = false;
                this.jf.Columns["DAILY_Cost_DZ"].Visible = false;
                this.jf.Columns["DAILY_Cost_PCS"].Visible = false;
                this.jf.Columns["DAILY_Cost_PR"].Visible = false;
                this.jf.Columns["DAILY_Cost_SQF"].Visible = false;
                this.jf.Columns["DAILY_Cost_Fin"].Visible = false;
                this.jf.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.jf.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.jf.Columns["DAILY_Cost_FT"].Visible = false;
                this.jf.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.jf.Columns["DAILY_Cost_ST"].Visible = false;
                this.jf.Columns["MKT_CST"].Visible = false;
                this.jf.Columns["MKT_CST_CM"].Visible = false;
                this.jf.Columns["MKT_CST_DZ"].Visible = false;
                this.jf.Columns["MKT_CST_PCS"].Visible = false;
                this.jf.Columns["MKT_CST_PR"].Visible = false;
                this.jf.Columns["MKT_CST_SQF"].Visible = false;
                this.jf.Columns["Cost_Fin_nocm"].Visible = false;
                // hj, hw, sx, rr and nw share the same nineteen field names on index 0. A change
                // to one of these lists would normally be made to all five.
                this.hj.Columns["cost_fin_pr"].Visible = false;
                this.hj.Columns["cost_fin_ft"].Visible = false;
                this.hj.Columns["cost_fin_st"].Visible = false;
                this.hj.Columns["cost_fin_sq"].Visible = false;
                this.hj.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.hj.Columns["FC_MKT_CST_PR"].Visible = false;
                this.hj.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.hj.Columns["DAILY_Cost_CM"].Visible = false;
                this.hj.Columns["DAILY_Cost_DZ"].Visible = false;
                this.hj.Columns["DAILY_Cost_PR"].Visible = false;
                this.hj.Columns["DAILY_Cost_Fin"].Visible = false;
                this.hj.Columns["DAILY_Cost_FT"].Visible = false;
                this.hj.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.hj.Columns["DAILY_Cost_ST"].Visible = false;
                this.hj.Columns["MKT_CST_CM"].Visible = false;
                this.hj.Columns["MKT_CST_PCS"].Visible = false;
                this.hj.Columns["MKT_CST_PR"].Visible = false;
                this.hj.Columns["MKT_CST_SQF"].Visible = false;
                this.hj.Columns["Cost_Fin_nocm"].Visible = false;
                this.hw.Columns["cost_fin_pr"].Visible = false;
                this.hw.Columns["cost_fin_ft"].Visible = false;
                this.hw.Columns["cost_fin_st"].Visible = false;
                this.hw.Columns["cost_fin_sq"].Visible = false;
                this.hw.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.hw.Columns["FC_MKT_CST_PR"].Visible = false;
                this.hw.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.hw.Columns["DAILY_Cost_CM"].Visible = false;
                this.hw.Columns["DAILY_Cost_DZ"].Visible = false;
                this.hw.Columns["DAILY_Cost_PR"].Visible = false;
                this.hw.Columns["DAILY_Cost_Fin"].Visible = false;
                this.hw.Columns["DAILY_Cost_FT"].Visible = false;
                this.hw.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.hw.Columns["DAILY_Cost_ST"].Visible = false;
                this.hw.Columns["MKT_CST_CM"].Visible = false;
                this.hw.Columns["MKT_CST_PCS"].Visible = false;
                this.hw.Columns["MKT_CST_PR"].Visible = false;
                this.hw.Columns["MKT_CST_SQF"].Visible = false;
                this.hw.Columns["Cost_Fin_nocm"].Visible = false;
                this.sx.Columns["cost_fin_pr"].Visible = false;
                this.sx.Columns["cost_fin_ft"].Visible = false;
                this.sx.Columns["cost_fin_st"].Visible = false;
                this.sx.Columns["cost_fin_sq"].Visible = false;
                this.sx.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.sx.Columns["FC_MKT_CST_PR"].Visible = false;
                this.sx.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.sx.Columns["DAILY_Cost_CM"].Visible = false;
                this.sx.Columns["DAILY_Cost_DZ"].Visible = false;
                this.sx.Columns["DAILY_Cost_PR"].Visible = false;
                this.sx.Columns["DAILY_Cost_Fin"].Visible = false;
                this.sx.Columns["DAILY_Cost_FT"].Visible = false;
                this.sx.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.sx.Columns["DAILY_Cost_ST"].Visible = false;
                this.sx.Columns["MKT_CST_CM"].Visible = false;
                this.sx.Columns["MKT_CST_PCS"].Visible = false;
                this.sx.Columns["MKT_CST_PR"].Visible = false;
                this.sx.Columns["MKT_CST_SQF"].Visible = false;
                this.sx.Columns["Cost_Fin_nocm"].Visible = false;
                this.rr.Columns["cost_fin_pr"].Visible = false;
                this.rr.Columns["cost_fin_ft"].Visible = false;
                this.rr.Columns["cost_fin_st"].Visible = false;
                this.rr.Columns["cost_fin_sq"].Visible = false;
                this.rr.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.rr.Columns["FC_MKT_CST_PR"].Visible = false;
                this.rr.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.rr.Columns["DAILY_Cost_CM"].Visible = false;
                this.rr.Columns["DAILY_Cost_DZ"].Visible = false;
                this.rr.Columns["DAILY_Cost_PR"].Visible = false;
                this.rr.Columns["DAILY_Cost_Fin"].Visible = false;
                this.rr.Columns["DAILY_Cost_FT"].Visible = false;
                this.rr.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.rr.Columns["DAILY_Cost_ST"].Visible = false;
                this.rr.Columns["MKT_CST_CM"].Visible = false;
                this.rr.Columns["MKT_CST_PCS"].Visible = false;
                this.rr.Columns["MKT_CST_PR"].Visible = false;
                this.rr.Columns["MKT_CST_SQF"].Visible = false;
                this.rr.Columns["Cost_Fin_nocm"].Visible = false;
                this.nw.Columns["cost_fin_pr"].Visible = false;
                this.nw.Columns["cost_fin_ft"].Visible = false;
                this.nw.Columns["cost_fin_st"].Visible = false;
                this.nw.Columns["cost_fin_sq"].Visible = false;
                this.nw.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.nw.Columns["FC_MKT_CST_PR"].Visible = false;
                this.nw.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.nw.Columns["DAILY_Cost_CM"].Visible = false;
                this.nw.Columns["DAILY_Cost_DZ"].Visible = false;
                this.nw.Columns["DAILY_Cost_PR"].Visible = false;
                this.nw.Columns["DAILY_Cost_Fin"].Visible = false;
                this.nw.Columns["DAILY_Cost_FT"].Visible = false;
                this.nw.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.nw.Columns["DAILY_Cost_ST"].Visible = false;
                this.nw.Columns["MKT_CST_CM"].Visible = false;
                this.nw.Columns["MKT_CST_PCS"].Visible = false;
                this.nw.Columns["MKT_CST_PR"].Visible = false;
                this.nw.Columns["MKT_CST_SQF"].Visible = false;
                this.nw.Columns["Cost_Fin_nocm"].Visible = false;
            }
            // On index 1, columns are hidden only when is_can_see_cost is false. With cost rights
            // everything set visible above stays visible. Any index other than 0 or 1 hides
            // nothing at all.
            if ((this.hc.SelectedIndex == 1) && !base.is_can_see_cost)
            {
                // Every field hidden in this block is also hidden on index 0, so index 1 without
                // cost rights always shows at least as much as index 0. For example, cost_fin_dz,
                // cost_fin_ft, FC_MKT_CST_PR and MKT_CST_PCS stay visible here on fo but not on
                // index 0.
                this.fo.Columns["cost_fin_pcs"].Visible = false;
                this.fo.Columns["cost_fin_pr"].Visible = false;
                this.fo.Columns["cost_fin_st"].Visible = false;
                this.fo.Columns["cost_fin_sq"].Visible = false;
                this.fo.Columns["FC_MKT_CST"].Visible = false;
                this.fo.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.fo.Columns["DAILY_Cost_CM"].Visible = false;
                this.fo.Columns["DAILY_Cost_DZ"].Visible = false;
                this.fo.Columns["DAILY_Cost_PCS"].Visible = false;
                this.fo.Columns["DAILY_Cost_PR"].Visible = false;
                this.fo.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.fo.Columns["DAILY_Cost_ST"].Visible = false;
                this.fo.Columns["MKT_CST"].Visible = false;
                this.fo.Columns["MKT_CST_CM"].Visible = false;
                this.fo.Columns["MKT_CST_SQF"].Visible = false;
                this.fo.Columns["Cost_Fin_nocm"].Visible = false;
                // yo and xl hide the same four fields here. Their extra size-specific market-price
                // columns stay visible even without cost rights.
                this.yo.Columns["FC_MKT_CST"].Visible = false;
                this.yo.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.yo.Columns["DAILY_Cost_CM"].Visible = false;
                this.yo.Columns["DAILY_Cost_DZ"].Visible = false;
                this.xl.Columns["FC_MKT_CST"].Visible = false;
                this.xl.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.xl.Columns["DAILY_Cost_CM"].Visible = false;
                this.xl.Columns["DAILY_Cost_DZ"].Visible = false;
                // gd repeats fo's list and adds FC_MKT_CST_2XL_DZ. That is the only size-specific
                // column hidden on this index.
                this.gd.Columns["cost_fin_pcs"].Visible = false;
                this.gd.Columns["cost_fin_pr"].Visible = false;
                this.gd.Columns["cost_fin_st"].Visible = false;
                this.gd.Columns["cost_fin_sq"].Visible = false;
                this.gd.Columns["FC_MKT_CST"].Visible = false;
                this.gd.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.gd.Columns["DAILY_Cost_CM"].Visible = false;
                this.gd.Columns["DAILY_Cost_DZ"].Visible = false;
                this.gd.Columns["DAILY_Cost_PCS"].Visible = false;
                this.gd.Columns["DAILY_Cost_PR"].Visible = false;
                this.gd.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.gd.Columns["DAILY_Cost_ST"].Visible = false;
                this.gd.Columns["FC_MKT_CST_2XL_DZ"].Visible = false;
                this.gd.Columns["MKT_CST_CM"].Visible = false;
                this.gd.Columns["MKT_CST_SQF"].Visible = false;
                this.gd.Columns["Cost_Fin_nocm"].Visible = false;
                this.jf.Columns["cost_fin_pcs"].Visible = false;
                this.jf.Columns["cost_fin_pr"].Visible = false;
                this.jf.Columns["cost_fin_st"].Visible = false;
                this.jf.Columns["cost_fin_sq"].Visible = false;
                this.jf.Columns["FC_MKT_CST"].Visible = false;
                this.jf.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.jf.Columns["DAILY_Cost_CM"].Visible = false;
                this.jf.Columns["DAILY_Cost_DZ"].Visible = false;
                this.jf.Columns["DAILY_Cost_PCS"].Visible = false;
                this.jf.Columns["DAILY_Cost_PR"].Visible = false;
                this.jf.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.jf.Columns["DAILY_Cost_ST"].Visible = false;
                this.jf.Columns["MKT_CST"].Visible = false;
                this.jf.Columns["MKT_CST_CM"].Visible = false;
                this.jf.Columns["MKT_CST_SQF"].Visible = false;
                this.jf.Columns["Cost_Fin_nocm"].Visible = false;
                // hj, hw, sx, rr and nw share the same twelve field names on index 1. The same
                // field-name rule as index 0 applies: each must exist as a column of its view.
                this.hj.Columns["cost_fin_pr"].Visible = false;
                this.hj.Columns["cost_fin_st"].Visible = false;
                this.hj.Columns["cost_fin_sq"].Visible = false;
                this.hj.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.hj.Columns["DAILY_Cost_CM"].Visible = false;
                this.hj.Columns["DAILY_Cost_DZ"].Visible = false;
                this.hj.Columns["DAILY_Cost_PR"].Visible = false;
                this.hj.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.hj.Columns["DAILY_Cost_ST"].Visible = false;
                this.hj.Columns["MKT_CST_CM"].Visible = false;
                this.hj.Columns["MKT_CST_SQF"].Visible = false;
                this.hj.Columns["Cost_Fin_nocm"].Visible = false;
                this.hw.Columns["cost_fin_pr"].Visible = false;
                this.hw.Columns["cost_fin_st"].Visible = false;
                this.hw.Columns["cost_fin_sq"].Visible = false;
                this.hw.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.hw.Columns["DAILY_Cost_CM"].Visible = false;
                this.hw.Columns["DAILY_Cost_DZ"].Visible = false;
                this.hw.Columns["DAILY_Cost_PR"].Visible = false;
                this.hw.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.hw.Columns["DAILY_Cost_ST"].Visible = false;
                this.hw.Columns["MKT_CST_CM"].Visible = false;
                this.hw.Columns["MKT_CST_SQF"].Visible = false;
                this.hw.Columns["Cost_Fin_nocm"].Visible = false;
                this.sx.Columns["cost_fin_pr"].Visible = false;
                this.sx.Columns["cost_fin_st"].Visible = false;
                this.sx.Columns["cost_fin_sq"].Visible = false;
                this.sx.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.sx.Columns["DAILY_Cost_CM"].Visible = false;
                this.sx.Columns["DAILY_Cost_DZ"].Visible = false;
                this.sx.Columns["DAILY_Cost_PR"].Visible = false;
                this.sx.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.sx.Columns["DAILY_Cost_ST"].Visible = false;
                this.sx.Columns["MKT_CST_CM"].Visible = false;
                this.sx.Columns["MKT_CST_SQF"].Visible = false;
                this.sx.Columns["Cost_Fin_nocm"].Visible = false;
                this.rr.Columns["cost_fin_pr"].Visible = false;
                this.rr.Columns["cost_fin_st"].Visible = false;
                this.rr.Columns["cost_fin_sq"].Visible = false;
                this.rr.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.rr.Columns["DAILY_Cost_CM"].Visible = false;
                this.rr.Columns["DAILY_Cost_DZ"].Visible = false;
                this.rr.Columns["DAILY_Cost_PR"].Visible = false;
                this.rr.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.rr.Columns["DAILY_Cost_ST"].Visible = false;
                this.rr.Columns["MKT_CST_CM"].Visible = false;
                this.rr.Columns["MKT_CST_SQF"].Visible = false;
                this.rr.Columns["Cost_Fin_nocm"].Visible = false;
                this.nw.Columns["cost_fin_pr"].Visible = false;
                this.nw.Columns["cost_fin_st"].Visible = false;
                this.nw.Columns["cost_fin_sq"].Visible = false;
                this.nw.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.nw.Columns["DAILY_Cost_CM"].Visible = false;
                this.nw.Columns["DAILY_Cost_DZ"].Visible = false;
                this.nw.Columns["DAILY_Cost_PR"].Visible = false;
                this.nw.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.nw.Columns["DAILY_Cost_ST"].Visible = false;
                this.nw.Columns["MKT_CST_CM"].Visible = false;
                this.nw.Columns["MKT_CST_SQF"].Visible = false;
                this.nw.Columns["Cost_Fin_nocm"].Visible = false;
            }
        }
    }
}
