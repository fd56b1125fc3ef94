/*
 * Resets and then narrows the visible columns of seven views to match the cost option chosen in
 * costOptionCombo and the is_can_see_cost flag. ApplyColumnVisibility first makes columns visible
 * in every view, then hides a fixed list of names per view under option 0, or a shorter list under
 * option 1 when is_can_see_cost is false; in any other case the reset result stands. During the
 * reset, detailView, mainView and mainDetailView skip columns whose field name starts with
 * OPTR_PROD, while the ledger and stock views reset all of their columns. The hiding relies on the
 * reset having run first, so the two phases must stay in this order.
 */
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
        /// Takes the usual sender and event-args pair so it can serve as an event handler, but
        /// reads neither argument. The result depends only on costOptionCombo.SelectedIndex,
        /// is_can_see_cost and the prior state of the OPTR_PROD columns, so a second call with the
        /// same inputs changes nothing. Every view's columns must already exist, because the hide
        /// lists look columns up by name.
        /// </summary>
        private void ApplyColumnVisibility(object obj, EventArgs ea)
        {
            // Loops over Columns by index rather than over the visible columns, so a column hidden
            // by an earlier run is still reached and shown again.
            for (int i = 0; i < detailView.Columns.Count; i++)
            {
                // OPTR_PROD has nine characters, so Substring(0, 9) takes exactly the prefix to
                // compare. The length test comes first and short-circuits, because Substring would
                // throw for a name shorter than nine characters. Traces: QTY has length 3 and is
                // shown at once; OPTR_PROD alone has length 9 and is shown too; OPTR_PROD_NO has
                // length 12 and a matching prefix, so it is skipped. The != comparison is ordinal
                // and case-sensitive, so optr_prod_no would be shown.
                if (detailView.Columns[i].FieldName.Length <= 9 || detailView.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    // No name in detailView's hide lists below starts with OPTR_PROD, so a skipped
                    // column keeps whatever Visible value it had before the call.
                    detailView.Columns[i].Visible = true;
                }
            }

            // An OPTR_PROD column of mainView that was hidden before the call stays hidden,
            // whereas a ledger or stock view column with such a name is shown by the unconditional
            // reset below.
            for (int i = 0; i < mainView.Columns.Count; i++)
            {
                // Same prefix rule and short-circuit guard as for detailView.
                if (mainView.Columns[i].FieldName.Length <= 9 || mainView.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    mainView.Columns[i].Visible = true;
                }
            }
            // mainDetailView is the last view reset under the prefix rule; the four views after it
            // have no such exception.
            for (int i = 0; i < mainDetailView.Columns.Count; i++)
            {
                // Same prefix rule and short-circuit guard as for detailView.
                if (mainDetailView.Columns[i].FieldName.Length <= 9 || mainDetailView.Columns[i].FieldName.Substring(0, 9) != "OPTR_PROD")
                {
                    mainDetailView.Columns[i].Visible = true;
                }
            }
            // From here on no prefix test applies: every column of ledgerView, including any whose
            // name begins with OPTR_PROD, is made visible.
            for (int i = 0; i < ledgerView.Columns.Count; i++)
            {
                ledgerView.Columns[i].Visible = true;
            }
            // ledgerDetailView, stockView and stockDetailView get the same unconditional reset, so
            // after these loops no column in the four ledger and stock views is hidden until the
            // lists below run.
            for (int i = 0; i < ledgerDetailView.Columns.Count; i++)
            {
                ledgerDetailView.Columns[i].Visible = true;
            }
            for (int i = 0; i < stockView.Columns.Count; i++)
            {
                stockView.Columns[i].Visible = true;
            }
            for (int i = 0; i < stockDetailView.Columns.Count; i++)
            {
                stockDetailView.Columns[i].Visible = true;
            }
            // Option 0 hides its lists whatever is_can_see_cost holds, so a user with cost
            // permission loses the same columns as one without. This test and the option-1 test
            // below check different indexes, so at most one of the two blocks runs per call.
            if (costOptionCombo.SelectedIndex == 0)
            {
                // Each name is looked up in detailView's Columns, so every name in these lists has
                // to match an existing column of this view.
                detailView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                detailView.Columns["CHK_ITM_COUNT"].Visible = false;
                detailView.Columns["CHK_PASSRATE"].Visible = false;
                detailView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                detailView.Columns["CHK_REFUSERATE"].Visible = false;
                detailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                detailView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                detailView.Columns["CHK_ECN_COUNT"].Visible = false;
                detailView.Columns["MO_OPERATION_COUNT"].Visible = false;
                detailView.Columns["MO_ON_TIME_RATE"].Visible = false;
                detailView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                detailView.Columns["MO_ITM_COUNT"].Visible = false;
                detailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                detailView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                detailView.Columns["ECN_LATE_COUNT"].Visible = false;
                detailView.Columns["ECN_CHK_COUNT"].Visible = false;
                detailView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                detailView.Columns["ECN_ITM_COUNT"].Visible = false;
                detailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                detailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                detailView.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                detailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                detailView.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                detailView.Columns["OPERATING_OVERTIME"].Visible = false;
                detailView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                detailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                detailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // mainView and mainDetailView hide 29 columns each under option 0, against
                // 27 for detailView, because their lists also include names resolved through
                // StringTable.
                mainView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                mainView.Columns["CHK_ITM_COUNT"].Visible = false;
                mainView.Columns["CHK_PASSRATE"].Visible = false;
                mainView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                mainView.Columns["CHK_REFUSERATE"].Visible = false;
                mainView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                mainView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                mainView.Columns["CHK_ECN_COUNT"].Visible = false;
                mainView.Columns["MO_OPERATION_COUNT"].Visible = false;
                mainView.Columns["MO_ON_TIME_RATE"].Visible = false;
                mainView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                mainView.Columns["MO_ITM_COUNT"].Visible = false;
                mainView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                mainView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                mainView.Columns["ECN_LATE_COUNT"].Visible = false;
                mainView.Columns["ECN_CHK_COUNT"].Visible = false;
                mainView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                // The column name here comes from StringTable.Get at run time rather than from a
                // literal, and whatever it returns must name a column of mainView; mainDetailView
                // uses the same two ids below.
                mainView.Columns[StringTable.Get(1763070207)].Visible = false;
                mainView.Columns[StringTable.Get(1763070166)].Visible = false;
                mainView.Columns["ECN_ITM_COUNT"].Visible = false;
                mainView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                mainView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                // Where detailView's list has NG_OPERATION_BOOK_COUNT, mainView's list has this
                // StringTable name instead, and no literal NG_OPERATION_BOOK_COUNT appears in
                // mainView's option-0 list.
                mainView.Columns[StringTable.Get(1763069970)].Visible = false;
                mainView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                mainView.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                mainView.Columns["OPERATING_OVERTIME"].Visible = false;
                mainView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                mainView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                mainView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // mainDetailView's option-0 list is detailView's 27 names plus StringTable ids
                // 1763070207 and 1763070166, the same two used for mainView, giving 29.
                mainDetailView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                mainDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                mainDetailView.Columns["CHK_PASSRATE"].Visible = false;
                mainDetailView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                mainDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                mainDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                mainDetailView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                mainDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                mainDetailView.Columns["MO_OPERATION_COUNT"].Visible = false;
                mainDetailView.Columns["MO_ON_TIME_RATE"].Visible = false;
                mainDetailView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                mainDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                mainDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                mainDetailView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                mainDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                mainDetailView.Columns["ECN_CHK_COUNT"].Visible = false;
                mainDetailView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                mainDetailView.Columns[StringTable.Get(1763070207)].Visible = false;
                mainDetailView.Columns[StringTable.Get(1763070166)].Visible = false;
                mainDetailView.Columns["ECN_ITM_COUNT"].Visible = false;
                mainDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                mainDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                // mainDetailView keeps the literal NG_OPERATION_BOOK_COUNT here, where mainView's
                // list uses StringTable id 1763069970.
                mainDetailView.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                mainDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                mainDetailView.Columns["OPERATING_DELAY_ERROR"].Visible = false;
                mainDetailView.Columns["OPERATING_OVERTIME"].Visible = false;
                mainDetailView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                mainDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                mainDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // The four secondary views hide 19 columns each under option 0, while detailView
                // hides 27. CHK_QTY_COPYINFO, CHK_PASSRATE, CHK_REFUSE_COPYINFO,
                // MO_OPERATION_COUNT, MO_ON_TIME_COPYINFO, ECN_CHK_COUNT, NG_OPERATION_BOOK_COUNT
                // and OPERATING_DELAY_ERROR are not touched here. Those columns are left as the
                // reset set them in these views.
                ledgerView.Columns["CHK_ITM_COUNT"].Visible = false;
                ledgerView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                ledgerView.Columns["CHK_REFUSERATE"].Visible = false;
                ledgerView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                ledgerView.Columns["CHK_ECN_COUNT"].Visible = false;
                ledgerView.Columns["MO_ON_TIME_RATE"].Visible = false;
                ledgerView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                ledgerView.Columns["MO_ITM_COUNT"].Visible = false;
                ledgerView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                ledgerView.Columns["ECN_LATE_COUNT"].Visible = false;
                ledgerView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                ledgerView.Columns["ECN_ITM_COUNT"].Visible = false;
                ledgerView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                ledgerView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                ledgerView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                ledgerView.Columns["OPERATING_OVERTIME"].Visible = false;
                ledgerView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                ledgerView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                ledgerView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // ledgerDetailView repeats ledgerView's 19 names; stockView and stockDetailView
                // below repeat them again, all as literals with no StringTable lookups.
                ledgerDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                ledgerDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                ledgerDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                ledgerDetailView.Columns["MO_ON_TIME_RATE"].Visible = false;
                ledgerDetailView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                ledgerDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                ledgerDetailView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                ledgerDetailView.Columns["ECN_ITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                ledgerDetailView.Columns["OPERATING_OVERTIME"].Visible = false;
                ledgerDetailView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // Worked case for stockView under option 0: CHK_PASSRATE is not in this list, so
                // after the reset it stays visible here, while detailView hides it.
                stockView.Columns["CHK_ITM_COUNT"].Visible = false;
                stockView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                stockView.Columns["CHK_REFUSERATE"].Visible = false;
                stockView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                stockView.Columns["CHK_ECN_COUNT"].Visible = false;
                stockView.Columns["MO_ON_TIME_RATE"].Visible = false;
                stockView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                stockView.Columns["MO_ITM_COUNT"].Visible = false;
                stockView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                stockView.Columns["ECN_LATE_COUNT"].Visible = false;
                stockView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                stockView.Columns["ECN_ITM_COUNT"].Visible = false;
                stockView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                stockView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                stockView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                stockView.Columns["OPERATING_OVERTIME"].Visible = false;
                stockView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                stockView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                stockView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // stockDetailView closes the option-0 block with the same 19 names; the option-1
                // test that follows is then false, because SelectedIndex is 0.
                stockDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                stockDetailView.Columns["CHK_ITMFACT_COUNT"].Visible = false;
                stockDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                stockDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                stockDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                stockDetailView.Columns["MO_ON_TIME_RATE"].Visible = false;
                stockDetailView.Columns["MO_ON_TIME_x_COUNT"].Visible = false;
                stockDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                stockDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                stockDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                stockDetailView.Columns["ECN_IMPLEMENT_RATE"].Visible = false;
                stockDetailView.Columns["ECN_ITM_COUNT"].Visible = false;
                stockDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                stockDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                stockDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                stockDetailView.Columns["OPERATING_OVERTIME"].Visible = false;
                stockDetailView.Columns["OPERATING_UNHANDLE_COPYINFO"].Visible = false;
                stockDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                stockDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;

            }
            // Under option 1 only users without cost permission lose columns. Compared with option
            // 0, detailView keeps 11 more columns visible: CHK_PASSRATE, CHK_ITMFACT_COUNT,
            // MO_OPERATION_COUNT, MO_ON_TIME_RATE, MO_ON_TIME_x_COUNT, ECN_CHK_COUNT,
            // ECN_IMPLEMENT_RATE, ECN_ITM_COUNT, OPERATING_DELAY_ERROR, OPERATING_OVERTIME and
            // OPERATING_UNHANDLE_COPYINFO. That leaves 16 hidden instead of 27.
            if (costOptionCombo.SelectedIndex == 1 && !is_can_see_cost)
            {
                // The reset has already shown everything, so only these 16 names end up hidden in
                // detailView. A column hidden under option 0 but absent here, such as
                // CHK_PASSRATE, becomes visible again when the selection moves from option 0 to
                // option 1.
                detailView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                detailView.Columns["CHK_ITM_COUNT"].Visible = false;
                detailView.Columns["CHK_REFUSERATE"].Visible = false;
                detailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                detailView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                detailView.Columns["CHK_ECN_COUNT"].Visible = false;
                detailView.Columns["MO_ITM_COUNT"].Visible = false;
                detailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                detailView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                detailView.Columns["ECN_LATE_COUNT"].Visible = false;
                detailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                detailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                detailView.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                detailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                // OPERATING_DELAY_ERROR_COPYINFO is hidden while OPERATING_DELAY_ERROR stays
                // visible under this option, since only the first name is in this list.
                detailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                detailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // mainView's option-1 list is detailView's 16 names with NG_OPERATION_BOOK_COUNT
                // replaced by StringTable id 1763069970. The two other StringTable names hidden
                // under option 0 are not listed, so they stay visible.
                mainView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                mainView.Columns["CHK_ITM_COUNT"].Visible = false;
                mainView.Columns["CHK_REFUSERATE"].Visible = false;
                mainView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                mainView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                mainView.Columns["CHK_ECN_COUNT"].Visible = false;
                mainView.Columns["MO_ITM_COUNT"].Visible = false;
                mainView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                mainView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                mainView.Columns["ECN_LATE_COUNT"].Visible = false;
                mainView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                mainView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                // As under option 0, this name is resolved through StringTable, and it must match
                // a column in mainView.
                mainView.Columns[StringTable.Get(1763069970)].Visible = false;
                mainView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                mainView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                mainView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // mainDetailView's option-1 list is exactly detailView's 16 literal names with no
                // StringTable lookup, so its two StringTable columns hidden under option 0 are
                // shown here.
                mainDetailView.Columns["CHK_QTY_COPYINFO"].Visible = false;
                mainDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                mainDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                mainDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                mainDetailView.Columns["CHK_REFUSE_COPYINFO"].Visible = false;
                mainDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                mainDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                mainDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                mainDetailView.Columns["MO_ON_TIME_COPYINFO"].Visible = false;
                mainDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                mainDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                mainDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                mainDetailView.Columns["NG_OPERATION_BOOK_COUNT"].Visible = false;
                mainDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                mainDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                mainDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // Each secondary view hides the same 12 columns, all taken from its option-0 list.
                // Unlike detailView, these views leave CHK_QTY_COPYINFO, CHK_REFUSE_COPYINFO,
                // MO_ON_TIME_COPYINFO and NG_OPERATION_BOOK_COUNT as the reset set them.
                ledgerView.Columns["CHK_ITM_COUNT"].Visible = false;
                ledgerView.Columns["CHK_REFUSERATE"].Visible = false;
                ledgerView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                ledgerView.Columns["CHK_ECN_COUNT"].Visible = false;
                ledgerView.Columns["MO_ITM_COUNT"].Visible = false;
                ledgerView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                ledgerView.Columns["ECN_LATE_COUNT"].Visible = false;
                ledgerView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                ledgerView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                ledgerView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                ledgerView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                ledgerView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // ledgerDetailView repeats ledgerView's 12 names. Against the 19-name option-0
                // list, option 1 leaves 7 more columns visible in each secondary view:
                // CHK_ITMFACT_COUNT, MO_ON_TIME_RATE, MO_ON_TIME_x_COUNT, ECN_IMPLEMENT_RATE,
                // ECN_ITM_COUNT, OPERATING_OVERTIME and OPERATING_UNHANDLE_COPYINFO.
                ledgerDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                ledgerDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                ledgerDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                ledgerDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                ledgerDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                ledgerDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                ledgerDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // stockView repeats the same 12 names; for instance ECN_IMPLEMENT_RATE, hidden
                // here under option 0, is not listed and so stays visible after the reset.
                stockView.Columns["CHK_ITM_COUNT"].Visible = false;
                stockView.Columns["CHK_REFUSERATE"].Visible = false;
                stockView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                stockView.Columns["CHK_ECN_COUNT"].Visible = false;
                stockView.Columns["MO_ITM_COUNT"].Visible = false;
                stockView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                stockView.Columns["ECN_LATE_COUNT"].Visible = false;
                stockView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                stockView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                stockView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                stockView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                stockView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
                // stockDetailView ends the option-1 block. When a user with cost permission
                // chooses option 1, or any index other than 0 or 1 is selected, neither block
                // runs. Every view then keeps the reset state: all columns are shown, apart from
                // OPTR_PROD columns in the three main-side views, which keep their prior state.
                stockDetailView.Columns["CHK_ITM_COUNT"].Visible = false;
                stockDetailView.Columns["CHK_REFUSERATE"].Visible = false;
                stockDetailView.Columns["CHK_REFUSEITM_COUNT"].Visible = false;
                stockDetailView.Columns["CHK_ECN_COUNT"].Visible = false;
                stockDetailView.Columns["MO_ITM_COUNT"].Visible = false;
                stockDetailView.Columns["MO_OPERATION_COPYINFO"].Visible = false;
                stockDetailView.Columns["ECN_LATE_COUNT"].Visible = false;
                stockDetailView.Columns["ECN_IMPLEMENT_RATE_COPYINFO"].Visible = false;
                stockDetailView.Columns["ECN_LATE_COPYINFO"].Visible = false;
                stockDetailView.Columns["OPERATING_UNHANDLE_NUM"].Visible = false;
                stockDetailView.Columns["OPERATING_DELAY_ERROR_COPYINFO"].Visible = false;
                stockDetailView.Columns["OPERATING_OVERTIME_COPYINFO"].Visible = false;
            }
        }
    }
}
