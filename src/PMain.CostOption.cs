/*
 * Hides cost and market-price columns across ten DevExpress grid views according to the option
 * chosen in costOptionCombo, through one handler whose parameters fit EventHandler. It works in
 * two passes in a fixed order: a reset pass that makes columns visible, then at most one hiding
 * pass. That pass is chosen by SelectedIndex and, for index 1, by the inherited is_can_see_cost
 * flag. The handler reads only FieldName, SelectedIndex and is_can_see_cost, and writes only
 * Visible. ApplyColumnVisibility resets most of the same views, so each handler's reset shows
 * again what the other hid there, and the one that runs last decides those views.
 */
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
        /// Resets column visibility on detailView, claimView, claimDetailView, mainView,
        /// mainDetailView, ledgerView, ledgerDetailView, stockView, stockDetailView and permissionView,
        /// then hides a set of cost and market-price columns that depends on
        /// costOptionCombo.SelectedIndex. Showing everything first means each call starts from scratch.
        /// A column hidden for one index is shown again on the next call if the index has changed or
        /// is_can_see_cost is now true.
        /// </summary>
        private void ApplyCostOption(object sender, EventArgs e)
        {
            // One counter is reused by every loop below. Each loop sets it back to zero before it
            // starts.
            int count;
            // The length test has to come first. Substring(0, 10) then only runs on field names of
            // ten or more characters. On a shorter name it would throw ArgumentOutOfRangeException
            // and stop the reset partway.
            for (count = 0; count < this.detailView.Columns.Count; count = count + 1)
                if ((this.detailView.Columns[count].FieldName.Length <= 9) || !(this.detailView.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.detailView.Columns[count].Visible = true;
            // claimView and claimDetailView get the same COLOR_CODE exemption as detailView.
            // Traced on names: "COLOR" (length 5) passes the length test and is shown.
            // "COLOR_CODE" and "COLOR_CODE_2" pass neither test and keep their current visibility.
            // "COLOR_CODX" (length 10, different prefix) is shown.
            for (count = 0; count < this.claimView.Columns.Count; count = count + 1)
                if ((this.claimView.Columns[count].FieldName.Length <= 9) || !(this.claimView.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.claimView.Columns[count].Visible = true;
            // ApplyColumnVisibility never touches claimView or claimDetailView, so these two views
            // change visibility only when this handler runs.
            for (count = 0; count < this.claimDetailView.Columns.Count; count = count + 1)
                if ((this.claimDetailView.Columns[count].FieldName.Length <= 9) || !(this.claimDetailView.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.claimDetailView.Columns[count].Visible = true;
            // On mainView, PostDateTime, UpdateDateTime and data_flag are never set visible here. They
            // are not hidden either, so they keep whatever visibility they already had before this
            // call.
            for (count = 0; count < this.mainView.Columns.Count; count = count + 1)
                if ((this.mainView.Columns[count].FieldName.Length <= 9) || !(this.mainView.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    if (((this.mainView.Columns[count].FieldName != "PostDateTime") && (this.mainView.Columns[count].FieldName != "UpdateDateTime")) && (this.mainView.Columns[count].FieldName != "data_flag"))
                        this.mainView.Columns[count].Visible = true;
            // Unlike mainView, mainDetailView has no PostDateTime, UpdateDateTime or data_flag
            // exemption, so any such column in this view is shown on every call.
            for (count = 0; count < this.mainDetailView.Columns.Count; count = count + 1)
                if ((this.mainDetailView.Columns[count].FieldName.Length <= 9) || !(this.mainDetailView.Columns[count].FieldName.Substring(0, 10) == "COLOR_CODE"))
                    this.mainDetailView.Columns[count].Visible = true;
            // ledgerView, ledgerDetailView, stockView, stockDetailView and permissionView have no
            // field-name test, so every one of their columns is set visible.
            for (count = 0; count < this.ledgerView.Columns.Count; count = count + 1)
                this.ledgerView.Columns[count].Visible = true;
            // The COLOR_CODE exemption covers only the first five views, so a COLOR_CODE column in
            // ledgerDetailView or the views after it is shown on every call.
            for (count = 0; count < this.ledgerDetailView.Columns.Count; count = count + 1)
                this.ledgerDetailView.Columns[count].Visible = true;
            // Because these loops show every column, the index-0 and index-1 blocks below are the
            // only places where this handler hides a stockView column.
            for (count = 0; count < this.stockView.Columns.Count; count = count + 1)
                this.stockView.Columns[count].Visible = true;
            for (count = 0; count < this.stockDetailView.Columns.Count; count = count + 1)
                this.stockDetailView.Columns[count].Visible = true;
            // Like the claim views, permissionView is not handled by ApplyColumnVisibility, so its
            // visibility reflects only this handler's last call.
            for (count = 0; count < this.permissionView.Columns.Count; count = count + 1)
                this.permissionView.Columns[count].Visible = true;
            // On index 0 these columns are hidden whatever is_can_see_cost holds. Each view has its own
            // list. The shorter lists for ledgerView, ledgerDetailView, stockView, stockDetailView and
            // permissionView hide only some of the per-unit variants, so the rest stay visible.
            if (this.costOptionCombo.SelectedIndex == 0)
            {
                // Every field name looked up by name in this block must exist as a column of that
                // view. The lookup result is used directly, so a renamed or dropped field stops
                // the method at that line. Any columns later in the list then stay visible.
                this.detailView.Columns["cost_fin_pcs"].Visible = false;
                // The six cost_fin entries cover pcs, pr, dz, ft, st and sq. On index 1 without
                // cost rights, detailView hides only pcs, pr, st and sq again.
                this.detailView.Columns["cost_fin_pr"].Visible = false;
                this.detailView.Columns["cost_fin_dz"].Visible = false;
                this.detailView.Columns["cost_fin_ft"].Visible = false;
                this.detailView.Columns["cost_fin_st"].Visible = false;
                this.detailView.Columns["cost_fin_sq"].Visible = false;
                // Of the five FC_MKT_CST entries, index 1 hides only FC_MKT_CST and FC_MKT_CST_DZ
                // in detailView. The _PCS, _PR and _SQF variants are hidden on index 0 alone.
                this.detailView.Columns["FC_MKT_CST"].Visible = false;
                this.detailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.detailView.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.detailView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.detailView.Columns["FC_MKT_CST_SQF"].Visible = false;
                // Nine DAILY_Cost entries run from here to DAILY_Cost_ST. Index 1 drops
                // DAILY_Cost_SQF, DAILY_Cost_Fin and DAILY_Cost_FT from this group, so 6 of the 9
                // stay hidden there.
                this.detailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.detailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.detailView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.detailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.detailView.Columns["DAILY_Cost_SQF"].Visible = false;
                // DAILY_Cost_Fin and DAILY_Cost_Fin_CM are separate columns, and each is hidden
                // only by its own line. On index 1 the first is shown again while the second stays
                // hidden.
                this.detailView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.detailView.Columns["DAILY_Cost_FT"].Visible = false;
                this.detailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.detailView.Columns["DAILY_Cost_ST"].Visible = false;
                // The bare MKT_CST is hidden on index 0 only in detailView and mainDetailView. It
                // stays visible in mainView, both claim views and the five secondary views.
                this.detailView.Columns["MKT_CST"].Visible = false;
                this.detailView.Columns["MKT_CST_CM"].Visible = false;
                this.detailView.Columns["MKT_CST_DZ"].Visible = false;
                // MKT_CST_DZ, MKT_CST_PCS and MKT_CST_PR are hidden here but come back on index 1
                // in detailView. That leaves MKT_CST, MKT_CST_CM and MKT_CST_SQF hidden there.
                this.detailView.Columns["MKT_CST_PCS"].Visible = false;
                this.detailView.Columns["MKT_CST_PR"].Visible = false;
                this.detailView.Columns["MKT_CST_SQF"].Visible = false;
                // Worked count: 6 cost_fin, 5 FC_MKT_CST, 9 DAILY_Cost, 6 MKT_CST and this one
                // make 27 columns hidden in detailView on index 0. Index 1 hides 16 of them, so 11
                // come back.
                this.detailView.Columns["Cost_Fin_nocm"].Visible = false;
                // claimView has its own list and is not a copy of detailView's. It hides
                // DAILY_Cost_ST_CM and FC_MKT_CST_2XL, which detailView does not touch. It leaves
                // cost_fin_pcs and MKT_CST visible.
                this.claimView.Columns["cost_fin_dz"].Visible = false;
                // claimView hides only cost_fin_dz and cost_fin_ft of the cost_fin group. These
                // are exactly the two cost_fin columns that detailView shows again on index 1.
                this.claimView.Columns["cost_fin_ft"].Visible = false;
                this.claimView.Columns["FC_MKT_CST"].Visible = false;
                this.claimView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.claimView.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.claimView.Columns["FC_MKT_CST_PR"].Visible = false;
                // claimView hides all five base FC_MKT_CST variants, as detailView does. Its extra
                // size variant FC_MKT_CST_2XL follows later in the list.
                this.claimView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.claimView.Columns["DAILY_Cost_CM"].Visible = false;
                this.claimView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.claimView.Columns["DAILY_Cost_SQF"].Visible = false;
                this.claimView.Columns["DAILY_Cost_Fin"].Visible = false;
                // DAILY_Cost_ST_CM is a different field from DAILY_Cost_ST. claimView hides the
                // former and leaves DAILY_Cost_ST, DAILY_Cost_PCS, DAILY_Cost_PR and
                // DAILY_Cost_Fin_CM visible.
                this.claimView.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.claimView.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.claimView.Columns["DAILY_Cost_FT"].Visible = false;
                // Of the MKT_CST group, claimView hides only the DZ, PCS and PR variants, 3 of the
                // 6 that detailView hides. That brings claimView to 17 hidden columns on index 0.
                this.claimView.Columns["MKT_CST_DZ"].Visible = false;
                this.claimView.Columns["MKT_CST_PCS"].Visible = false;
                this.claimView.Columns["MKT_CST_PR"].Visible = false;
                // claimDetailView is the only view whose list includes the XXL and XL variants. A field
                // added to claimDetailView's data with a new size suffix will stay visible unless it is
                // listed here.
                this.claimDetailView.Columns["FC_MKT_CST_XXL"].Visible = false;
                // The size tag sits in different places in these names: FC_MKT_CST_XXL_DZ and
                // FC_MKT_CST_DZ_XL here, and FC_MKT_CST_2XL_DZ in mainView. Each must be copied
                // exactly as the column's field name when the lists are edited.
                this.claimDetailView.Columns["FC_MKT_CST_XXL_DZ"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_SQF"].Visible = false;
                // claimDetailView's DAILY_Cost entries match claimView's six exactly, so both
                // claim views hide the same DAILY_Cost columns on index 0.
                this.claimDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_SQF"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_FT"].Visible = false;
                // claimDetailView hides no cost_fin and no MKT_CST column at all. On index 0 those
                // stay visible here, while claimView hides five of them.
                this.claimDetailView.Columns["FC_MKT_CST_XL"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_DZ_XL"].Visible = false;
                // That makes 17 hidden columns for claimDetailView, the same count as claimView,
                // though only 12 names are shared between the two lists.
                this.claimDetailView.Columns["FC_MKT_CST_PCS_XL"].Visible = false;
                // mainView's list is detailView's list plus DAILY_Cost_ST_CM, FC_MKT_CST_2XL and
                // FC_MKT_CST_2XL_DZ, and minus MKT_CST.
                this.mainView.Columns["cost_fin_pcs"].Visible = false;
                // mainView hides all six cost_fin columns, as detailView does. On index 1,
                // cost_fin_dz and cost_fin_ft come back here as well.
                this.mainView.Columns["cost_fin_pr"].Visible = false;
                this.mainView.Columns["cost_fin_dz"].Visible = false;
                this.mainView.Columns["cost_fin_ft"].Visible = false;
                this.mainView.Columns["cost_fin_st"].Visible = false;
                this.mainView.Columns["cost_fin_sq"].Visible = false;
                this.mainView.Columns["FC_MKT_CST"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.mainView.Columns["DAILY_Cost_CM"].Visible = false;
                this.mainView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.mainView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.mainView.Columns["DAILY_Cost_PR"].Visible = false;
                this.mainView.Columns["DAILY_Cost_SQF"].Visible = false;
                this.mainView.Columns["DAILY_Cost_Fin"].Visible = false;
                // DAILY_Cost_ST_CM and FC_MKT_CST_2XL are hidden in mainView only on index 0.
                // Neither is in mainView's index-1 list, so a user without cost rights sees them
                // again after switching to index 1.
                this.mainView.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.mainView.Columns["DAILY_Cost_FT"].Visible = false;
                this.mainView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.mainView.Columns["DAILY_Cost_ST"].Visible = false;
                // No other view's list names FC_MKT_CST_2XL_DZ, so mainView is the only grid where
                // this handler ever hides that column.
                this.mainView.Columns["FC_MKT_CST_2XL_DZ"].Visible = false;
                // mainView's MKT_CST group starts at MKT_CST_CM. Leaving out the bare MKT_CST is
                // what gives mainView 29 hidden columns rather than 30.
                this.mainView.Columns["MKT_CST_CM"].Visible = false;
                this.mainView.Columns["MKT_CST_DZ"].Visible = false;
                this.mainView.Columns["MKT_CST_PCS"].Visible = false;
                this.mainView.Columns["MKT_CST_PR"].Visible = false;
                this.mainView.Columns["MKT_CST_SQF"].Visible = false;
                this.mainView.Columns["Cost_Fin_nocm"].Visible = false;
                // mainDetailView's list is detailView's list plus DAILY_Cost_ST_CM and FC_MKT_CST_2XL.
                this.mainDetailView.Columns["cost_fin_pcs"].Visible = false;
                // mainDetailView keeps the bare MKT_CST but has no FC_MKT_CST_2XL_DZ. Its index-0
                // total is 29, the same count as mainView, though the two lists differ by those
                // two names.
                this.mainDetailView.Columns["cost_fin_pr"].Visible = false;
                this.mainDetailView.Columns["cost_fin_dz"].Visible = false;
                this.mainDetailView.Columns["cost_fin_ft"].Visible = false;
                this.mainDetailView.Columns["cost_fin_st"].Visible = false;
                this.mainDetailView.Columns["cost_fin_sq"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_PCS"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_SQF"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_Fin"].Visible = false;
                // As in mainView, these two extra columns are hidden only on index 0. Neither
                // appears in mainDetailView's index-1 list.
                this.mainDetailView.Columns["DAILY_Cost_ST_CM"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_2XL"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_FT"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                // Unlike in mainView, the bare MKT_CST is hidden in this view on both indexes.
                this.mainDetailView.Columns["MKT_CST"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_DZ"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_PCS"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_PR"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.mainDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                // ledgerView, ledgerDetailView, stockView, stockDetailView and permissionView share the
                // same nineteen field names on index 0. A change to one of these lists would normally
                // be made to all five.
                this.ledgerView.Columns["cost_fin_pr"].Visible = false;
                // Compared with detailView, these five views leave out eight names: cost_fin_pcs,
                // cost_fin_dz, FC_MKT_CST, FC_MKT_CST_PCS, DAILY_Cost_PCS, DAILY_Cost_SQF, MKT_CST
                // and MKT_CST_DZ. Those eight stay visible here even on index 0.
                this.ledgerView.Columns["cost_fin_ft"].Visible = false;
                this.ledgerView.Columns["cost_fin_st"].Visible = false;
                this.ledgerView.Columns["cost_fin_sq"].Visible = false;
                this.ledgerView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.ledgerView.Columns["FC_MKT_CST_PR"].Visible = false;
                // FC_MKT_CST_DZ, _PR and _SQF are the only FC_MKT_CST variants hidden in these
                // views on index 0.
                this.ledgerView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_CM"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_PR"].Visible = false;
                // Seven DAILY_Cost columns are hidden here (CM, DZ, PR, Fin, FT, Fin_CM and ST),
                // against nine in detailView.
                this.ledgerView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_FT"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_ST"].Visible = false;
                // Four MKT_CST columns are hidden here (CM, PCS, PR and SQF), against six in
                // detailView.
                this.ledgerView.Columns["MKT_CST_CM"].Visible = false;
                this.ledgerView.Columns["MKT_CST_PCS"].Visible = false;
                this.ledgerView.Columns["MKT_CST_PR"].Visible = false;
                this.ledgerView.Columns["MKT_CST_SQF"].Visible = false;
                // Count for each of these views: 4 cost_fin, 3 FC_MKT_CST, 7 DAILY_Cost, 4 MKT_CST
                // and Cost_Fin_nocm give 19. detailView's 27 minus the 8 names left out also gives
                // 19.
                this.ledgerView.Columns["Cost_Fin_nocm"].Visible = false;
                // If a lookup fails in ledgerDetailView, the method stops here. stockView,
                // stockDetailView and permissionView then keep every column that the reset made
                // visible.
                this.ledgerDetailView.Columns["cost_fin_pr"].Visible = false;
                this.ledgerDetailView.Columns["cost_fin_ft"].Visible = false;
                this.ledgerDetailView.Columns["cost_fin_st"].Visible = false;
                this.ledgerDetailView.Columns["cost_fin_sq"].Visible = false;
                this.ledgerDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.ledgerDetailView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.ledgerDetailView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_FT"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_PCS"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_PR"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.ledgerDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                this.stockView.Columns["cost_fin_pr"].Visible = false;
                this.stockView.Columns["cost_fin_ft"].Visible = false;
                this.stockView.Columns["cost_fin_st"].Visible = false;
                this.stockView.Columns["cost_fin_sq"].Visible = false;
                this.stockView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.stockView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.stockView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.stockView.Columns["DAILY_Cost_CM"].Visible = false;
                this.stockView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.stockView.Columns["DAILY_Cost_PR"].Visible = false;
                this.stockView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.stockView.Columns["DAILY_Cost_FT"].Visible = false;
                this.stockView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.stockView.Columns["DAILY_Cost_ST"].Visible = false;
                this.stockView.Columns["MKT_CST_CM"].Visible = false;
                this.stockView.Columns["MKT_CST_PCS"].Visible = false;
                this.stockView.Columns["MKT_CST_PR"].Visible = false;
                this.stockView.Columns["MKT_CST_SQF"].Visible = false;
                this.stockView.Columns["Cost_Fin_nocm"].Visible = false;
                this.stockDetailView.Columns["cost_fin_pr"].Visible = false;
                this.stockDetailView.Columns["cost_fin_ft"].Visible = false;
                this.stockDetailView.Columns["cost_fin_st"].Visible = false;
                this.stockDetailView.Columns["cost_fin_sq"].Visible = false;
                this.stockDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.stockDetailView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.stockDetailView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_FT"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_PCS"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_PR"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.stockDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                // These nineteen lines are the only hiding that permissionView gets on index 0.
                this.permissionView.Columns["cost_fin_pr"].Visible = false;
                this.permissionView.Columns["cost_fin_ft"].Visible = false;
                this.permissionView.Columns["cost_fin_st"].Visible = false;
                this.permissionView.Columns["cost_fin_sq"].Visible = false;
                this.permissionView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.permissionView.Columns["FC_MKT_CST_PR"].Visible = false;
                this.permissionView.Columns["FC_MKT_CST_SQF"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_CM"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_PR"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_Fin"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_FT"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_ST"].Visible = false;
                this.permissionView.Columns["MKT_CST_CM"].Visible = false;
                this.permissionView.Columns["MKT_CST_PCS"].Visible = false;
                this.permissionView.Columns["MKT_CST_PR"].Visible = false;
                this.permissionView.Columns["MKT_CST_SQF"].Visible = false;
                // Control then falls through to the index-1 test, which is false for index 0, so
                // no column hidden here is shown again in the same call.
                this.permissionView.Columns["Cost_Fin_nocm"].Visible = false;
            }
            // On index 1, columns are hidden only when is_can_see_cost is false. With cost rights
            // everything set visible above stays visible. Any index other than 0 or 1 hides
            // nothing at all.
            if ((this.costOptionCombo.SelectedIndex == 1) && !base.is_can_see_cost)
            {
                // Every field hidden in this block is also hidden on index 0, so index 1 without
                // cost rights always shows at least as much as index 0. For example, cost_fin_dz,
                // cost_fin_ft, FC_MKT_CST_PR and MKT_CST_PCS stay visible here on detailView but not on
                // index 0.
                this.detailView.Columns["cost_fin_pcs"].Visible = false;
                // On index 1, detailView hides 16 columns: 4 cost_fin, 2 FC_MKT_CST, 6 DAILY_Cost,
                // 3 MKT_CST and Cost_Fin_nocm.
                this.detailView.Columns["cost_fin_pr"].Visible = false;
                this.detailView.Columns["cost_fin_st"].Visible = false;
                this.detailView.Columns["cost_fin_sq"].Visible = false;
                this.detailView.Columns["FC_MKT_CST"].Visible = false;
                this.detailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                // The six DAILY_Cost columns still hidden are CM, DZ, PCS, PR, Fin_CM and ST.
                // DAILY_Cost_Fin is shown again here while DAILY_Cost_Fin_CM stays hidden.
                this.detailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.detailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.detailView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.detailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.detailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.detailView.Columns["DAILY_Cost_ST"].Visible = false;
                // On index 1 the bare MKT_CST is hidden in detailView and mainDetailView, but
                // never in mainView.
                this.detailView.Columns["MKT_CST"].Visible = false;
                this.detailView.Columns["MKT_CST_CM"].Visible = false;
                this.detailView.Columns["MKT_CST_SQF"].Visible = false;
                this.detailView.Columns["Cost_Fin_nocm"].Visible = false;
                // claimView and claimDetailView hide the same four fields here. Their extra
                // size-specific market-price columns stay visible even without cost rights.
                this.claimView.Columns["FC_MKT_CST"].Visible = false;
                // Worked example for claimView: index 0 hides 17 columns, and index 1 without cost
                // rights hides these 4. So 13 reappear, cost_fin_dz and cost_fin_ft among them.
                this.claimView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.claimView.Columns["DAILY_Cost_CM"].Visible = false;
                this.claimView.Columns["DAILY_Cost_DZ"].Visible = false;
                // For claimDetailView the same 4 of its 17 index-0 columns stay hidden. With cost
                // rights on index 1, none of them are hidden.
                this.claimDetailView.Columns["FC_MKT_CST"].Visible = false;
                this.claimDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.claimDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                // mainView repeats detailView's list and adds FC_MKT_CST_2XL_DZ. That is the only
                // size-specific column hidden on this index.
                this.mainView.Columns["cost_fin_pcs"].Visible = false;
                // mainView hides 16 columns on index 1. It has no bare MKT_CST entry here, so
                // FC_MKT_CST_2XL_DZ takes that place in the count. Otherwise the list matches
                // detailView's name for name.
                this.mainView.Columns["cost_fin_pr"].Visible = false;
                this.mainView.Columns["cost_fin_st"].Visible = false;
                this.mainView.Columns["cost_fin_sq"].Visible = false;
                this.mainView.Columns["FC_MKT_CST"].Visible = false;
                this.mainView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.mainView.Columns["DAILY_Cost_CM"].Visible = false;
                this.mainView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.mainView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.mainView.Columns["DAILY_Cost_PR"].Visible = false;
                this.mainView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.mainView.Columns["DAILY_Cost_ST"].Visible = false;
                // FC_MKT_CST_2XL_DZ stays hidden on index 1, while FC_MKT_CST_2XL, hidden on index
                // 0, is shown again.
                this.mainView.Columns["FC_MKT_CST_2XL_DZ"].Visible = false;
                this.mainView.Columns["MKT_CST_CM"].Visible = false;
                this.mainView.Columns["MKT_CST_SQF"].Visible = false;
                this.mainView.Columns["Cost_Fin_nocm"].Visible = false;
                // mainDetailView's index-1 list is the same sixteen names as detailView's. Of its
                // 29 index-0 columns, 13 come back, DAILY_Cost_ST_CM and FC_MKT_CST_2XL included.
                this.mainDetailView.Columns["cost_fin_pcs"].Visible = false;
                this.mainDetailView.Columns["cost_fin_pr"].Visible = false;
                this.mainDetailView.Columns["cost_fin_st"].Visible = false;
                this.mainDetailView.Columns["cost_fin_sq"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST"].Visible = false;
                this.mainDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_PCS"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.mainDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                this.mainDetailView.Columns["MKT_CST"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.mainDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.mainDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                // ledgerView, ledgerDetailView, stockView, stockDetailView and permissionView share the
                // same twelve field names on index 1. The same field-name rule as index 0 applies: each
                // must exist as a column of its view.
                this.ledgerView.Columns["cost_fin_pr"].Visible = false;
                // Of the nineteen index-0 names these views share, seven are shown again on index
                // 1: cost_fin_ft, FC_MKT_CST_PR, FC_MKT_CST_SQF, DAILY_Cost_Fin, DAILY_Cost_FT,
                // MKT_CST_PCS and MKT_CST_PR.
                this.ledgerView.Columns["cost_fin_st"].Visible = false;
                this.ledgerView.Columns["cost_fin_sq"].Visible = false;
                // FC_MKT_CST_DZ is the only FC_MKT_CST variant these five views hide on index 1,
                // because the bare FC_MKT_CST is never hidden in them.
                this.ledgerView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_CM"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_PR"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.ledgerView.Columns["DAILY_Cost_ST"].Visible = false;
                // MKT_CST_CM and MKT_CST_SQF are the two MKT_CST columns still hidden. detailView,
                // mainView and mainDetailView hide them on index 1 as well. The claim views do
                // not.
                this.ledgerView.Columns["MKT_CST_CM"].Visible = false;
                this.ledgerView.Columns["MKT_CST_SQF"].Visible = false;
                this.ledgerView.Columns["Cost_Fin_nocm"].Visible = false;
                // These twelve names are also a subset of detailView's sixteen on index 1, so
                // these views never hide a column there that detailView shows.
                this.ledgerDetailView.Columns["cost_fin_pr"].Visible = false;
                this.ledgerDetailView.Columns["cost_fin_st"].Visible = false;
                this.ledgerDetailView.Columns["cost_fin_sq"].Visible = false;
                this.ledgerDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.ledgerDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.ledgerDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.ledgerDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                // The views run in the same order as on index 0. A failed lookup in a ledger view
                // here leaves both stock views and permissionView with nothing hidden on index 1.
                this.stockView.Columns["cost_fin_pr"].Visible = false;
                this.stockView.Columns["cost_fin_st"].Visible = false;
                this.stockView.Columns["cost_fin_sq"].Visible = false;
                this.stockView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.stockView.Columns["DAILY_Cost_CM"].Visible = false;
                this.stockView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.stockView.Columns["DAILY_Cost_PR"].Visible = false;
                this.stockView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.stockView.Columns["DAILY_Cost_ST"].Visible = false;
                this.stockView.Columns["MKT_CST_CM"].Visible = false;
                this.stockView.Columns["MKT_CST_SQF"].Visible = false;
                this.stockView.Columns["Cost_Fin_nocm"].Visible = false;
                this.stockDetailView.Columns["cost_fin_pr"].Visible = false;
                this.stockDetailView.Columns["cost_fin_st"].Visible = false;
                this.stockDetailView.Columns["cost_fin_sq"].Visible = false;
                this.stockDetailView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_CM"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_PR"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.stockDetailView.Columns["DAILY_Cost_ST"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_CM"].Visible = false;
                this.stockDetailView.Columns["MKT_CST_SQF"].Visible = false;
                this.stockDetailView.Columns["Cost_Fin_nocm"].Visible = false;
                // These twelve are the only permissionView columns hidden on index 1. With cost
                // rights, or on any other index, every permissionView column stays visible as the
                // reset left it.
                this.permissionView.Columns["cost_fin_pr"].Visible = false;
                this.permissionView.Columns["cost_fin_st"].Visible = false;
                this.permissionView.Columns["cost_fin_sq"].Visible = false;
                this.permissionView.Columns["FC_MKT_CST_DZ"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_CM"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_DZ"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_PR"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_Fin_CM"].Visible = false;
                this.permissionView.Columns["DAILY_Cost_ST"].Visible = false;
                this.permissionView.Columns["MKT_CST_CM"].Visible = false;
                this.permissionView.Columns["MKT_CST_SQF"].Visible = false;
                // Cost_Fin_nocm, like cost_fin_pr, is hidden on both indexes in all eight views
                // other than the claim views, and never in the claim views.
                this.permissionView.Columns["Cost_Fin_nocm"].Visible = false;
            }
        }
    }
}
