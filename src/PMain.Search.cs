/*
 * Runs the report's SQL queries against Conn and shapes their results for display in grids.
 * _Search fills reportDataSet with seven result sets and names them by position. In detail mode it
 * also merges extra per-key figures into the summary table. _Relations then links those tables and
 * binds them to grids. _SearchBrand and _SearchPermission each fill one named table in the same
 * dataset, which _BrandSources and _PermissionSources bind, so each binding method expects its
 * search to have run first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
namespace Sto_Product_Report
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Builds one command whose text comes from a resource string and binds the date range,
        /// company and two checkbox flags to it. One Fill brings back every result set at once, and
        /// each result set becomes a table in the order the statement returns it.
        /// </summary>
        private void _Search()
        {
            SqlCommand command = new SqlCommand(string.Empty, Conn);
            // Raises the limit from SqlCommand's default of 30 seconds to 1200 seconds (20
            // minutes); the limit applies to the Fill call below.
            command.CommandTimeout = 1200;
            command.Parameters.Add(StringTable.Get(1140617549), SqlDbType.DateTime).Value = startDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140617595), SqlDbType.DateTime).Value = endDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140597136), SqlDbType.Int).Value = companyLookUp.EditValue;
            command.Parameters.Add(StringTable.Get(1140617579), SqlDbType.Bit).Value = onlyActiveCheck.Checked;
            command.Parameters.Add(StringTable.Get(1140617622), SqlDbType.Bit).Value = includeZeroCheck.Checked;
            // This integer parameter is always sent as NULL; no control in this method supplies a
            // value for it.
            command.Parameters.Add(StringTable.Get(1140617659), SqlDbType.Int).Value = DBNull.Value;
            // _Relations shows includeInactiveCheck only when the previous search returned rows in
            // table claimTable. Until then, and after an empty result, this flag goes out as NULL
            // rather than false.
            if (includeInactiveCheck.Visible == false)
            {
                command.Parameters.Add(StringTable.Get(1140617641), SqlDbType.Bit).Value = DBNull.Value;
            }
            else
            {
                command.Parameters.Add(StringTable.Get(1140617641), SqlDbType.Bit).Value = includeInactiveCheck.Checked;
            }

            // The statement text is read from the resource set for a fixed culture, so the current
            // thread's UI culture does not decide which text is used.
            command.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140617669), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            SqlDataAdapter adapter = new SqlDataAdapter(command);

            try
            {
                // Given a DataSet and no table name, Fill names the new tables Table, Table1 and
                // so on; the block below renames them by position.
                adapter.Fill(reportDataSet);
            }
            catch (Exception ex)
            {
                // The error path releases the command and adapter the same way the success path
                // does, then reports the message and skips the renaming and detail steps.
                command.Parameters.Clear();
                command.Dispose();
                adapter.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140617703) + ex.Message);
                return;
            }

            command.Parameters.Clear();
            command.Dispose();
            adapter.Dispose();

            // Establecer los nombres de las tablas en el dataset del search
            try
            {
                // Dataset Search
                reportDataSet.Tables[0].TableName = masterTable;
                reportDataSet.Tables[1].TableName = detailTable;
                reportDataSet.Tables[2].TableName = ledgerTable;
                // Dataset Recap
                reportDataSet.Tables[3].TableName = summaryTable;
                reportDataSet.Tables[4].TableName = stockTable;
                // Position 5 has to be the claim result set, because _Relations decides from
                // claimTable's row count whether the claim relation, grid level and controls
                // appear.
                reportDataSet.Tables[5].TableName = claimTable;
                reportDataSet.Tables[6].TableName = claimDetailTable;
            }
            catch (Exception ex)
            {
                // If the statement returned fewer than seven result sets, the integer indexer
                // throws and ends up here; any tables renamed before that keep their new names.
                SetOrShowErrMsg(StringTable.Get(1140620836) + ex.Message);
                return;
            }

            // Si el modo es Detalle
            if (detailModeCheck.Checked)
            {
                SetProcessMsg(StringTable.Get(1140620967));

                // A second query, whose text is the string passed here, takes only the date range
                // and company. Its rows carry values per key, which are copied onto summary rows.
                using (adapter = new SqlDataAdapter(StringTable.Get(1140621066), Conn))
                {
                    adapter.SelectCommand.Parameters.Add(StringTable.Get(1140617549), SqlDbType.DateTime).Value = startDateEdit.EditValue;
                    adapter.SelectCommand.Parameters.Add(StringTable.Get(1140617595), SqlDbType.DateTime).Value = endDateEdit.EditValue;
                    adapter.SelectCommand.Parameters.Add(StringTable.Get(1140597136), SqlDbType.Int).Value = companyLookUp.EditValue;

                    using (var _ds = new DataSet())
                    {
                        try
                        {
                            // The rows go into a local DataSet under a fixed table name. They
                            // never enter reportDataSet and are discarded when the using block
                            // ends.
                            adapter.Fill(_ds, StringTable.Get(1140606345));
                        }
                        catch (Exception ex)
                        {
                            adapter.SelectCommand.Parameters.Clear();
                            adapter.Dispose();
                            SetOrShowErrMsg(StringTable.Get(1140606397) + ex.Message);
                            return;
                        }
                        adapter.SelectCommand.Parameters.Clear();
                        adapter.Dispose();
                        // Añadir columnas a la tabla recap detallado
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596025), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596108), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596205), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595291), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595378), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595496), typeof(decimal));

                        // Actualizar la informaciòn en la tabla recap detallado 
                        foreach (DataRow _dr_Det in _ds.Tables[StringTable.Get(1140606345)].Rows)
                        {
                            // Rows are matched by comparing one key column as strings, so an int 5
                            // and a string "5" count as equal. The work is detail rows times
                            // summary rows; for example, 200 by 1,000 means up to 200,000
                            // comparisons.
                            foreach (DataRow _dr in reportDataSet.Tables[summaryTable].Rows)
                            {
                                if (_dr_Det[StringTable.Get(1140599839)].ToString() == _dr[StringTable.Get(1140599839)].ToString())
                                {
                                    _dr[StringTable.Get(1140596025)] = _dr_Det[StringTable.Get(1140596025)];
                                    _dr[StringTable.Get(1140596108)] = _dr_Det[StringTable.Get(1140596108)];
                                    _dr[StringTable.Get(1140596205)] = _dr_Det[StringTable.Get(1140596205)];
                                    _dr[StringTable.Get(1140595291)] = _dr_Det[StringTable.Get(1140595291)];
                                    _dr[StringTable.Get(1140595378)] = _dr_Det[StringTable.Get(1140595378)];
                                    _dr[StringTable.Get(1140595496)] = _dr_Det[StringTable.Get(1140595496)];
                                    // Only the first summary row with a matching key is updated.
                                    // If a later detail row has the same key, it overwrites that
                                    // same first row again.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Links the renamed tables with DataRelations and adds levels to the grids' LevelTrees.
        /// Each level node name uses the same key as its relation, which is how each detail view
        /// finds its child rows.
        /// </summary>
        private void _Relations()
        {
            // The claimTable–claimDetailTable relation and its grid level are added only when
            // claimTable has rows.
            if (reportDataSet.Tables[claimTable].Rows.Count > 0)
            {
                // This Add overload also creates constraints: the parent column's values must be
                // unique and every child key must exist in the parent, or Add throws.
                reportDataSet.Relations
                    .Add(StringTable.Get(1140605458),
                          reportDataSet.Tables[claimTable].Columns[StringTable.Get(1140601511)],
                          reportDataSet.Tables[claimDetailTable].Columns[StringTable.Get(1140601511)]);
            }

            // Here masterTable is the parent. Each mainGrid row can expand into its detailTable
            // rows through the level added below.
            reportDataSet.Relations
                    .Add(StringTable.Get(1140605440),
                          reportDataSet.Tables[masterTable].Columns[StringTable.Get(1140605491)],
                          reportDataSet.Tables[detailTable].Columns[StringTable.Get(1140605491)]);

            // Here ledgerTable and stockTable are the parents and masterTable is the child, which is
            // the opposite of the masterTable–detailTable relation above.
            reportDataSet.Relations
                    .Add(StringTable.Get(1140605474),
                          reportDataSet.Tables[ledgerTable].Columns[StringTable.Get(1140605513)],
                          reportDataSet.Tables[masterTable].Columns[StringTable.Get(1140605513)]);

            reportDataSet.Relations
                    .Add(StringTable.Get(1140605562),
                          reportDataSet.Tables[stockTable].Columns[StringTable.Get(1140605591)],
                          reportDataSet.Tables[masterTable].Columns[StringTable.Get(1140605591)]);

            // Sources
            // Padre
            claimGrid.DataSource = reportDataSet.Tables[claimTable];
            // Padres
            mainGrid.DataSource = reportDataSet.Tables[masterTable];
            // detailGrid and ledgerGrid are bound directly to their tables as well, apart from the
            // expandable levels.
            detailGrid.DataSource = reportDataSet.Tables[detailTable];
            ledgerGrid.DataSource = reportDataSet.Tables[ledgerTable];
            // Recap
            summaryGrid.DataSource = reportDataSet.Tables[summaryTable];
            stockGrid.DataSource = reportDataSet.Tables[stockTable];

            // Each level node name must match a relation name added above, or the grid cannot
            // resolve the detail view's rows.
            mainGrid.LevelTree.Nodes.Add(StringTable.Get(1140605440), mainDetailView);
            ledgerGrid.LevelTree.Nodes.Add(StringTable.Get(1140605474), ledgerDetailView);
            stockGrid.LevelTree.Nodes.Add(StringTable.Get(1140605562), stockDetailView);

            if (reportDataSet.Tables[claimTable].Rows.Count > 0)
            {
                claimGrid.LevelTree.Nodes.Add(StringTable.Get(1140605458), claimDetailView);
            }
            // Si no tiene registros el grid principal, ocultar el reclamo 
            if (reportDataSet.Tables[claimTable].Rows.Count == 0)
            {
                // With no rows in claimTable, its page and the includeInactiveCheck and abh controls
                // are hidden. That makes the next search send NULL for the includeInactiveCheck flag.
                fl.PageVisible = false;
                // claimPage is selected and relabelled, so the tab control does not stay on the
                // page that was just hidden.
                tabControl.SelectedTabPage = claimPage;
                claimPage.Text = StringTable.Get(1140614406);
                includeInactiveCheck.Visible = false;
                abh.Visible = false;
            }
            // Mostrar
            else
            {
                fl.PageVisible = true;
                // When claims exist, the selection moves to fl and claimPage gets the other label.
                tabControl.SelectedTabPage = fl;
                claimPage.Text = StringTable.Get(1140614580);
                includeInactiveCheck.Visible = true;
                abh.Visible = true;
            }
        }

        /// <summary>
        /// Runs the brand query with its own date and company controls into brandTable. Fill would
        /// add rows to a table that already exists, so the old brandTable is removed first and each
        /// search starts from an empty table.
        /// </summary>
        private void _SearchBrand()
        {
            SqlCommand command = new SqlCommand(string.Empty, Conn);
            command.CommandTimeout = 1200;
            command.Parameters.Add(StringTable.Get(1140617549), SqlDbType.DateTime).Value = brandStartDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140617595), SqlDbType.DateTime).Value = brandEndDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140597136), SqlDbType.Int).Value = brandCompanyLookUp.EditValue;
            command.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605577), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            SqlDataAdapter adapter = new SqlDataAdapter(command);

            // Quitar la tabla al DataSet 
            if (reportDataSet.Tables.IndexOf(brandTable) >= 0)
            {
                reportDataSet.Tables.Remove(brandTable);
            }

            try
            {
                // Fill with a table name creates brandTable anew, because the old one was removed
                // above.
                adapter.Fill(reportDataSet, brandTable);
            }
            catch (Exception ex)
            {
                command.Parameters.Clear();
                command.Dispose();
                adapter.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605612) + ex.Message);
                return;
            }

            command.Parameters.Clear();
            command.Dispose();
            adapter.Dispose();
            adapter = null;

        }
        /// <summary>
        /// Binds brandGrid to the table that now has brandTable's name. Calling it after
        /// _SearchBrand hands the grid the newly created table rather than the removed one.
        /// </summary>
        private void _BrandSources()
        {
            brandGrid.DataSource = reportDataSet.Tables[brandTable];
        }

        /// <summary>
        /// Fills permissionTable from the main date and company controls plus warehouseLookUp, sent
        /// as a fourth parameter. The statement text is looked up the same way _Search looks up its
        /// text.
        /// </summary>
        private void _SearchPermission()
        {
            SqlCommand command = new SqlCommand(string.Empty, Conn);
            command.CommandTimeout = 1200;
            // Parámetros
            command.Parameters.Add(StringTable.Get(1140617549), SqlDbType.DateTime).Value = startDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140617595), SqlDbType.DateTime).Value = endDateEdit.EditValue;
            command.Parameters.Add(StringTable.Get(1140597136), SqlDbType.Int).Value = companyLookUp.EditValue;
            command.Parameters.Add(StringTable.Get(1140605671), SqlDbType.Int).Value = warehouseLookUp.EditValue;
            command.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605721), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));

            SqlDataAdapter adapter = new SqlDataAdapter(command);
            try
            {
                adapter.Fill(reportDataSet, permissionTable);
            }
            catch (SqlException ex)
            {
                // Only a SqlException reaches this handler. Any other exception from Fill skips
                // the message and goes up to the caller.
                command.Dispose();
                adapter.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605697) + ex.Message);
                return;
            }
            command.Dispose();
            adapter.Dispose();
        }

        private void _PermissionSources()
        {
            // Binds permissionGrid by table name, so permissionTable must exist from an earlier
            // _SearchPermission call.
            permissionGrid.DataSource = reportDataSet.Tables[permissionTable];
        }
    }
}
