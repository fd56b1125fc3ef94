using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;
using _String = System.String;
using _SqlCommand = System.Data.SqlClient.SqlCommand;
using _SqlDataAdapter = System.Data.SqlClient.SqlDataAdapter;
using _SqlDbType = System.Data.SqlDbType;
using _SqlException = System.Data.SqlClient.SqlException;
using _DataRow = System.Data.DataRow;
using _DataSet = System.Data.DataSet;
using _Exception = System.Exception;
using _Thread = System.Threading.Thread;
using _ThreadStart = System.Threading.ThreadStart;
using _EventArgs = System.EventArgs;
using _ErrorProvider = System.Windows.Forms.ErrorProvider;
using _Control = System.Windows.Forms.Control;
using _Parallel = System.Threading.Tasks.Parallel;
using _DevGridView = DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
using _DevGridControl = DevExpress.XtraGrid.GridControl;
using _DevReposiLook = DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
using _DevReposiText = DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
namespace Sto_Product_Report
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Runs one batch that must return at least seven result sets. They are renamed by position
        /// below, so changing the order of the result sets breaks every relation and grid binding.
        /// </summary>
        private void _Search()
        {
            _SqlCommand _SqlComma = new _SqlCommand(_String.Empty, Conn);
            // The value is in seconds, so 1200 allows the query 20 minutes before it times out.
            _SqlComma.CommandTimeout = 1200;
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = startDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = endDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = companyLookUp.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617579), _SqlDbType.Bit).Value = onlyActiveCheck.Checked;
            _SqlComma.Parameters.Add(StringTable.Get(1140617622), _SqlDbType.Bit).Value = includeZeroCheck.Checked;
            // This parameter is always sent as NULL from this search.
            _SqlComma.Parameters.Add(StringTable.Get(1140617659), _SqlDbType.Int).Value = DBNull.Value;
            // _Relations shows includeInactiveCheck only when the previous search returned rows in table claimTable. Until
            // then, and after an empty result, this flag goes out as NULL rather than false.
            if (includeInactiveCheck.Visible == false)
            {
                _SqlComma.Parameters.Add(StringTable.Get(1140617641), _SqlDbType.Bit).Value = DBNull.Value;
            }
            else
            {
                _SqlComma.Parameters.Add(StringTable.Get(1140617641), _SqlDbType.Bit).Value = includeInactiveCheck.Checked;
            }

            // The query text is read from resources under a fixed culture, so it does not change
            // with the user's UI language.
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140617669), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            try
            {
                _sqlda.Fill(reportDataSet);
            }
            catch (_Exception components)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140617703) + components.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();

            // Establecer los nombres de las tablas en el dataset del search
            try
            {
                // Dataset Search
                reportDataSet.Tables[0].TableName = masterTable;
                // If the batch returns fewer than seven tables, the indexer throws here and the
                // search stops with an error message.
                reportDataSet.Tables[1].TableName = detailTable;
                reportDataSet.Tables[2].TableName = ledgerTable;
                // Dataset Recap
                reportDataSet.Tables[3].TableName = summaryTable;
                reportDataSet.Tables[4].TableName = stockTable;
                reportDataSet.Tables[5].TableName = claimTable;
                reportDataSet.Tables[6].TableName = claimDetailTable;
            }
            catch (_Exception components)
            {
                SetOrShowErrMsg(StringTable.Get(1140620836) + components.Message);
                return;
            }

            // Si el modo es Detalle
            if (detailModeCheck.Checked)
            {
                SetProcessMsg(StringTable.Get(1140620967));

                // Detail mode runs a second query with the same date and location values but
                // without the bit flags.
                using (_sqlda = new _SqlDataAdapter(StringTable.Get(1140621066), Conn))
                {
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = startDateEdit.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = endDateEdit.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = companyLookUp.EditValue;

                    using (var _ds = new _DataSet())
                    {
                        try
                        {
                            _sqlda.Fill(_ds, StringTable.Get(1140606345));
                        }
                        catch (_Exception components)
                        {
                            _sqlda.SelectCommand.Parameters.Clear();
                            _sqlda.Dispose();
                            SetOrShowErrMsg(StringTable.Get(1140606397) + components.Message);
                            return;
                        }
                        _sqlda.SelectCommand.Parameters.Clear();
                        _sqlda.Dispose();
                        // Añadir columnas a la tabla recap detallado
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596025), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596108), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140596205), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595291), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595378), typeof(decimal));
                        reportDataSet.Tables[summaryTable].Columns.Add(StringTable.Get(1140595496), typeof(decimal));

                        // Actualizar la informaciòn en la tabla recap detallado 
                        foreach (_DataRow _dr_Det in _ds.Tables[StringTable.Get(1140606345)].Rows)
                        {
                            // Matches rows by comparing the key column as strings. Only the first
                            // matching recap row is updated because of the break, and the nested
                            // loops cost detail rows × recap rows comparisons.
                            foreach (_DataRow _dr in reportDataSet.Tables[summaryTable].Rows)
                            {
                                if (_dr_Det[StringTable.Get(1140599839)].ToString() == _dr[StringTable.Get(1140599839)].ToString())
                                {
                                    _dr[StringTable.Get(1140596025)] = _dr_Det[StringTable.Get(1140596025)];
                                    _dr[StringTable.Get(1140596108)] = _dr_Det[StringTable.Get(1140596108)];
                                    _dr[StringTable.Get(1140596205)] = _dr_Det[StringTable.Get(1140596205)];
                                    _dr[StringTable.Get(1140595291)] = _dr_Det[StringTable.Get(1140595291)];
                                    _dr[StringTable.Get(1140595378)] = _dr_Det[StringTable.Get(1140595378)];
                                    _dr[StringTable.Get(1140595496)] = _dr_Det[StringTable.Get(1140595496)];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        private void _Relations()
        {
            // The claimTable–claimDetailTable relation and its grid level are added only when claimTable has rows.
            if (reportDataSet.Tables[claimTable].Rows.Count > 0)
            {
                // DataRelation enforces constraints by default. Adding it throws if parent key
                // values repeat or if a child key has no parent row.
                reportDataSet.Relations
                    .Add(StringTable.Get(1140605458),
                          reportDataSet.Tables[claimTable].Columns[StringTable.Get(1140601511)],
                          reportDataSet.Tables[claimDetailTable].Columns[StringTable.Get(1140601511)]);
            }

            reportDataSet.Relations
                    .Add(StringTable.Get(1140605440),
                          reportDataSet.Tables[masterTable].Columns[StringTable.Get(1140605491)],
                          reportDataSet.Tables[detailTable].Columns[StringTable.Get(1140605491)]);

            // Here ledgerTable and stockTable are the parents and masterTable is the child, which is the opposite of the
            // masterTable–detailTable relation above.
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
            detailGrid.DataSource = reportDataSet.Tables[detailTable];
            ledgerGrid.DataSource = reportDataSet.Tables[ledgerTable];
            // Recap
            summaryGrid.DataSource = reportDataSet.Tables[summaryTable];
            stockGrid.DataSource = reportDataSet.Tables[stockTable];

            // Each level node name must equal the name of its DataRelation, or the detail view
            // never binds to the child rows.
            mainGrid.LevelTree.Nodes.Add(StringTable.Get(1140605440), mainDetailView as _DevGridView);
            ledgerGrid.LevelTree.Nodes.Add(StringTable.Get(1140605474), ledgerDetailView as _DevGridView);
            stockGrid.LevelTree.Nodes.Add(StringTable.Get(1140605562), stockDetailView as _DevGridView);

            if (reportDataSet.Tables[claimTable].Rows.Count > 0)
            {
                claimGrid.LevelTree.Nodes.Add(StringTable.Get(1140605458), claimDetailView as _DevGridView);
            }
            // Si no tiene registros el grid principal, ocultar el reclamo 
            if (reportDataSet.Tables[claimTable].Rows.Count == 0)
            {
                // With no rows in claimTable, its page and the includeInactiveCheck and abh controls are hidden. That makes
                // the next search send NULL for the includeInactiveCheck flag.
                fl.PageVisible = false;
                tabControl.SelectedTabPage = claimPage;
                claimPage.Text = StringTable.Get(1140614406);
                includeInactiveCheck.Visible = false;
                abh.Visible = false;
            }
            // Mostrar
            else
            {
                fl.PageVisible = true;
                tabControl.SelectedTabPage = fl;
                claimPage.Text = StringTable.Get(1140614580);
                includeInactiveCheck.Visible = true;
                abh.Visible = true;
            }
        }

        private void _SearchBrand()
        {
            _SqlCommand _SqlComma = new _SqlCommand(string.Empty, Conn);
            _SqlComma.CommandTimeout = 1200;
            // Brand search reads its own date and location editors, not the ones used by the main
            // search.
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = brandStartDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = brandEndDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = brandCompanyLookUp.EditValue;
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605577), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            // Quitar la tabla al _DataSet 
            if (reportDataSet.Tables.IndexOf(brandTable) >= 0)
            {
                // The old table is dropped first because Fill into an existing table merges or
                // appends rows instead of replacing them.
                reportDataSet.Tables.Remove(brandTable);
            }

            try
            {
                _sqlda.Fill(reportDataSet, brandTable);
            }
            catch (_Exception components)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605612) + components.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();
            _sqlda = null;

        }
        private void _BrandSources()
        {
            brandGrid.DataSource = reportDataSet.Tables[brandTable];
        }

        private void _SearchPermission()
        {
            _SqlCommand _SqlComma = new _SqlCommand(string.Empty, Conn);
            _SqlComma.CommandTimeout = 1200;
            // Parámetros
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = startDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = endDateEdit.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = companyLookUp.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140605671), _SqlDbType.Int).Value = warehouseLookUp.EditValue;
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605721), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));

            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);
            try
            {
                _sqlda.Fill(reportDataSet, permissionTable);
            }
            catch (_SqlException components)
            {
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605697) + components.Message);
                return;
            }
            _SqlComma.Dispose();
            _sqlda.Dispose();
        }

        private void _PermissionSources()
        {
            permissionGrid.DataSource = reportDataSet.Tables[permissionTable];
        }
    }
}
