using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using System;
using System.Windows.Forms;

namespace Sto_Product_Report
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Resets and then hides report columns in the seven grid views when the view option
        /// changes. The signature fits EventHandler. Index 0 hides the widest sets. Index 1 hides a
        /// narrower set, and only when is_can_see_cost is false. Index 1 with cost permission
        /// leaves every column visible after the reset. So does any other index, including -1 when
        /// nothing is selected. The two conditions exclude each other, so at most one hiding block
        /// runs.
        /// </summary>
        private void ApplyColumnVisibility(object obj, EventArgs ea)
        {
            // Every column is made visible before any is hidden, so choosing a new option undoes
            // whatever the previous option hid. Without this reset, columns hidden under option 0
            // would stay hidden after switching to option 1, or for a user who can see costs.
            for (int i = 0; i < fo.Columns.Count; i++)
            {
                // Columns whose field name starts with "OPTR_PROD" and is longer than nine
                // characters are skipped, so they keep whatever visibility they had before this
                // handler ran. The length test must stay on the left of the ||, because
                // Substring(0, 9) throws ArgumentOutOfRangeException on a name shorter than nine
                // characters. Short-circuiting stops that call from being reached. A name of
                // exactly "OPTR_PROD" counts as short, so it is shown like any other column.
                if (fo.Columns[i].FieldName.Length <= 9 || fo.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    fo.Columns[i].Visible = true;
                }
            }

            for (int i = 0; i < gd.Columns.Count; i++)
            {
                // Same prefix rule and short-circuit guard as for fo.
                if (gd.Columns[i].FieldName.Length <= 9 || gd.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    gd.Columns[i].Visible = true;
                }
            }
            for (int i = 0; i < jf.Columns.Count; i++)
            {
                // Same prefix rule and short-circuit guard as for fo.
                if (jf.Columns[i].FieldName.Length <= 9 || jf.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    jf.Columns[i].Visible = true;
                }
            }
            // These four views have no "OPTR_PROD" exception, so every one of their columns is
            // shown before hiding starts.
            for (int i = 0; i < hj.Columns.Count; i++)
            {
                hj.Columns[i].Visible = true;
            }
            for (int i = 0; i < hw.Columns.Count; i++)
            {
                hw.Columns[i].Visible = true;
            }
            for (int i = 0; i < sx.Columns.Count; i++)
            {
                sx.Columns[i].Visible = true;
            }
            for (int i = 0; i < rr.Columns.Count; i++)
            {
                rr.Columns[i].Visible = true;
            }
            // Option 0 does not consult is_can_see_cost, so the same columns are hidden whether or
            // not the user may see cost figures.
            if (hc.SelectedIndex == 0)
            {
                // Every name below is looked up by field name with no check, so each must exist as
                // a column in the view it is used on. Renaming or removing a column in the
                // designer makes the matching line fail at run time rather than be skipped. The
                // lists are kept separately per view, so adding a name to one list does not hide
                // that column in the other views.
                fo.Columns["CHK_QTY_COPYINFO"].Visible = false;
                fo.Columns["CHK_ITM_COUNT"].Visible = false;
                fo.Columns["CHK_PASSRATE"].Visible = false;
                fo.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                fo.Columns["CHK_REFUSERATE"].Visible = false;
                fo.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                fo.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                fo.Columns["CHK_ECN_COUNT"].Visible = false;
                fo.Columns["MO_OPERATION_COUNT"].Visible = false;
                fo.Columns["MO_ON_TIME_RATE"].Visible = false;
                fo.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                fo.Columns["MO_ITM_COUNT"].Visible = false;
                fo.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                fo.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                fo.Columns["ECN_LATE_COUNT"].Visible = false;
                fo.Columns["ECN_CHK_COUNT"].Visible = false;
                fo.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                fo.Columns["ECN_ITM_COUNT"].Visible = false;
                fo.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                fo.Columns["ECN_LATE_COPYINFO"].Visible = false;
                fo.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                fo.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                fo.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                fo.Columns["OPERATING_OVERTIME"].Visible = false;
                fo.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                fo.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                fo.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // gd and jf hide 29 columns each under option 0, against
                // 27 for fo, because their lists also include names resolved through
                // StringTable.
                gd.Columns["CHK_QTY_COPYINFO"].Visible = false;
                gd.Columns["CHK_ITM_COUNT"].Visible = false;
                gd.Columns["CHK_PASSRATE"].Visible = false;
                gd.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                gd.Columns["CHK_REFUSERATE"].Visible = false;
                gd.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                gd.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                gd.Columns["CHK_ECN_COUNT"].Visible = false;
                gd.Columns["MO_OPERATION_COUNT"].Visible = false;
                gd.Columns["MO_ON_TIME_RATE"].Visible = false;
                gd.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                gd.Columns["MO_ITM_COUNT"].Visible = false;
                gd.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                gd.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                gd.Columns["ECN_LATE_COUNT"].Visible = false;
                gd.Columns["ECN_CHK_COUNT"].Visible = false;
                gd.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                // These two column names come from StringTable.Get at run time rather than from a
                // literal, so searching for a field name will not find them. The returned name
                // must still match a column in this view.
                gd.Columns[StringTable.Get(1763070207)].Visible = false;
                gd.Columns[StringTable.Get(1763070166)].Visible = false;
                gd.Columns["ECN_ITM_COUNT"].Visible = false;
                gd.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                gd.Columns["ECN_LATE_COPYINFO"].Visible = false;
                gd.Columns[StringTable.Get(1763069970)].Visible = false;
                gd.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                gd.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                gd.Columns["OPERATING_OVERTIME"].Visible = false;
                gd.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                gd.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                gd.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                jf.Columns["CHK_QTY_COPYINFO"].Visible = false;
                jf.Columns["CHK_ITM_COUNT"].Visible = false;
                jf.Columns["CHK_PASSRATE"].Visible = false;
                jf.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                jf.Columns["CHK_REFUSERATE"].Visible = false;
                jf.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                jf.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                jf.Columns["CHK_ECN_COUNT"].Visible = false;
                jf.Columns["MO_OPERATION_COUNT"].Visible = false;
                jf.Columns["MO_ON_TIME_RATE"].Visible = false;
                jf.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                jf.Columns["MO_ITM_COUNT"].Visible = false;
                jf.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                jf.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                jf.Columns["ECN_LATE_COUNT"].Visible = false;
                jf.Columns["ECN_CHK_COUNT"].Visible = false;
                jf.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                jf.Columns[StringTable.Get(1763070207)].Visible = false;
                jf.Columns[StringTable.Get(1763070166)].Visible = false;
                jf.Columns["ECN_ITM_COUNT"].Visible = false;
                jf.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                jf.Columns["ECN_LATE_COPYINFO"].Visible = false;
                jf.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                jf.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                jf.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                jf.Columns["OPERATING_OVERTIME"].Visible = false;
                jf.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                jf.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                jf.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // The four secondary views hide 19 columns each under option 0, while fo
                // hides 27. CHK_QTY_COPYINFO, CHK_PASSRATE, CHK_REFUSE_COPYINFO,
                // MO_OPERATION_COUNT, MO_ON_TIME_COPYINFO, ECN_CHK_COUNT, NG_OPERATION_BOOK_COUNT
                // and OPERATING_DELAY_ERROR are not touched here. Those columns are left as the
                // reset set them in these views.
                hj.Columns["CHK_ITM_COUNT"].Visible = false;
                hj.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                hj.Columns["CHK_REFUSERATE"].Visible = false;
                hj.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                hj.Columns["CHK_ECN_COUNT"].Visible = false;
                hj.Columns["MO_ON_TIME_RATE"].Visible = false;
                hj.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                hj.Columns["MO_ITM_COUNT"].Visible = false;
                hj.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                hj.Columns["ECN_LATE_COUNT"].Visible = false;
                hj.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                hj.Columns["ECN_ITM_COUNT"].Visible = false;
                hj.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                hj.Columns["ECN_LATE_COPYINFO"].Visible = false;
                hj.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                hj.Columns["OPERATING_OVERTIME"].Visible = false;
                hj.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                hj.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                hj.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                hw.Columns["CHK_ITM_COUNT"].Visible = false;
                hw.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                hw.Columns["CHK_REFUSERATE"].Visible = false;
                hw.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                hw.Columns["CHK_ECN_COUNT"].Visible = false;
                hw.Columns["MO_ON_TIME_RATE"].Visible = false;
                hw.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                hw.Columns["MO_ITM_COUNT"].Visible = false;
                hw.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                hw.Columns["ECN_LATE_COUNT"].Visible = false;
                hw.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                hw.Columns["ECN_ITM_COUNT"].Visible = false;
                hw.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                hw.Columns["ECN_LATE_COPYINFO"].Visible = false;
                hw.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                hw.Columns["OPERATING_OVERTIME"].Visible = false;
                hw.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                hw.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                hw.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                sx.Columns["CHK_ITM_COUNT"].Visible = false;
                sx.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                sx.Columns["CHK_REFUSERATE"].Visible = false;
                sx.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                sx.Columns["CHK_ECN_COUNT"].Visible = false;
                sx.Columns["MO_ON_TIME_RATE"].Visible = false;
                sx.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                sx.Columns["MO_ITM_COUNT"].Visible = false;
                sx.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                sx.Columns["ECN_LATE_COUNT"].Visible = false;
                sx.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                sx.Columns["ECN_ITM_COUNT"].Visible = false;
                sx.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                sx.Columns["ECN_LATE_COPYINFO"].Visible = false;
                sx.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                sx.Columns["OPERATING_OVERTIME"].Visible = false;
                sx.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                sx.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                sx.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                rr.Columns["CHK_ITM_COUNT"].Visible = false;
                rr.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                rr.Columns["CHK_REFUSERATE"].Visible = false;
                rr.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                rr.Columns["CHK_ECN_COUNT"].Visible = false;
                rr.Columns["MO_ON_TIME_RATE"].Visible = false;
                rr.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                rr.Columns["MO_ITM_COUNT"].Visible = false;
                rr.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                rr.Columns["ECN_LATE_COUNT"].Visible = false;
                rr.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                rr.Columns["ECN_ITM_COUNT"].Visible = false;
                rr.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                rr.Columns["ECN_LATE_COPYINFO"].Visible = false;
                rr.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                rr.Columns["OPERATING_OVERTIME"].Visible = false;
                rr.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                rr.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                rr.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;

            }
            // Under option 1 only users without cost permission lose columns. Compared with option
            // 0, fo keeps 11 more columns visible: CHK_PASSRATE, CHK_ITMFACT_COUNT,
            // MO_OPERATION_COUNT, MO_ON_TIME_RATE, MO_ON_TIME_x_COUNT, ECN_CHK_COUNT,
            // ECN_IMPLEMENT_RATE, ECN_ITM_COUNT, OPERATING_DELAY_ERROR, OPERATING_OVERTIME and
            // OPERATING_UNHANDLE_COPYINFO. That leaves 16 hidden instead of 27.
            if (hc.SelectedIndex == 1 && !is_can_see_cost)
            {
                fo.Columns["CHK_QTY_COPYINFO"].Visible = false;
                fo.Columns["CHK_ITM_COUNT"].Visible = false;
                fo.Columns["CHK_REFUSERATE"].Visible = false;
                fo.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                fo.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                fo.Columns["CHK_ECN_COUNT"].Visible = false;
                fo.Columns["MO_ITM_COUNT"].Visible = false;
                fo.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                fo.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                fo.Columns["ECN_LATE_COUNT"].Visible = false;
                fo.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                fo.Columns["ECN_LATE_COPYINFO"].Visible = false;
                fo.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                fo.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                fo.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                fo.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                gd.Columns["CHK_QTY_COPYINFO"].Visible = false;
                gd.Columns["CHK_ITM_COUNT"].Visible = false;
                gd.Columns["CHK_REFUSERATE"].Visible = false;
                gd.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                gd.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                gd.Columns["CHK_ECN_COUNT"].Visible = false;
                gd.Columns["MO_ITM_COUNT"].Visible = false;
                gd.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                gd.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                gd.Columns["ECN_LATE_COUNT"].Visible = false;
                gd.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                gd.Columns["ECN_LATE_COPYINFO"].Visible = false;
                // As under option 0, this name is resolved through StringTable, and it must match
                // a column in gd.
                gd.Columns[StringTable.Get(1763069970)].Visible = false;
                gd.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                gd.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                gd.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                jf.Columns["CHK_QTY_COPYINFO"].Visible = false;
                jf.Columns["CHK_ITM_COUNT"].Visible = false;
                jf.Columns["CHK_REFUSERATE"].Visible = false;
                jf.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                jf.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                jf.Columns["CHK_ECN_COUNT"].Visible = false;
                jf.Columns["MO_ITM_COUNT"].Visible = false;
                jf.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                jf.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                jf.Columns["ECN_LATE_COUNT"].Visible = false;
                jf.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                jf.Columns["ECN_LATE_COPYINFO"].Visible = false;
                jf.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                jf.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                jf.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                jf.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // Each secondary view hides the same 12 columns, all taken from its option-0 list.
                // Unlike fo, these views leave CHK_QTY_COPYINFO, CHK_REFUSE_COPYINFO,
                // MO_ON_TIME_COPYINFO and NG_OPERATION_BOOK_COUNT as the reset set them.
                hj.Columns["CHK_ITM_COUNT"].Visible = false;
                hj.Columns["CHK_REFUSERATE"].Visible = false;
                hj.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                hj.Columns["CHK_ECN_COUNT"].Visible = false;
                hj.Columns["MO_ITM_COUNT"].Visible = false;
                hj.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                hj.Columns["ECN_LATE_COUNT"].Visible = false;
                hj.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                hj.Columns["ECN_LATE_COPYINFO"].Visible = false;
                hj.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                hj.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                hj.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                hw.Columns["CHK_ITM_COUNT"].Visible = false;
                hw.Columns["CHK_REFUSERATE"].Visible = false;
                hw.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                hw.Columns["CHK_ECN_COUNT"].Visible = false;
                hw.Columns["MO_ITM_COUNT"].Visible = false;
                hw.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                hw.Columns["ECN_LATE_COUNT"].Visible = false;
                hw.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                hw.Columns["ECN_LATE_COPYINFO"].Visible = false;
                hw.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                hw.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                hw.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                sx.Columns["CHK_ITM_COUNT"].Visible = false;
                sx.Columns["CHK_REFUSERATE"].Visible = false;
                sx.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                sx.Columns["CHK_ECN_COUNT"].Visible = false;
                sx.Columns["MO_ITM_COUNT"].Visible = false;
                sx.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                sx.Columns["ECN_LATE_COUNT"].Visible = false;
                sx.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                sx.Columns["ECN_LATE_COPYINFO"].Visible = false;
                sx.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                sx.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                sx.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                rr.Columns["CHK_ITM_COUNT"].Visible = false;
                rr.Columns["CHK_REFUSERATE"].Visible = false;
                rr.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                rr.Columns["CHK_ECN_COUNT"].Visible = false;
                rr.Columns["MO_ITM_COUNT"].Visible = false;
                rr.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                rr.Columns["ECN_LATE_COUNT"].Visible = false;
                rr.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                rr.Columns["ECN_LATE_COPYINFO"].Visible = false;
                rr.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                rr.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                rr.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
            }
        }
    }
}
