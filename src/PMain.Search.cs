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
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = fj.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617579), _SqlDbType.Bit).Value = mz.Checked;
            _SqlComma.Parameters.Add(StringTable.Get(1140617622), _SqlDbType.Bit).Value = ud.Checked;
            // This parameter is always sent as NULL from this search.
            _SqlComma.Parameters.Add(StringTable.Get(1140617659), _SqlDbType.Int).Value = DBNull.Value;
            // _Relations shows abo only when the previous search returned rows in table tableName1. Until
            // then, and after an empty result, this flag goes out as NULL rather than false.
            if (abo.Visible == false)
            {
                _SqlComma.Parameters.Add(StringTable.Get(1140617641), _SqlDbType.Bit).Value = DBNull.Value;
            }
            else
            {
                _SqlComma.Parameters.Add(StringTable.Get(1140617641), _SqlDbType.Bit).Value = abo.Checked;
            }

            // The query text is read from resources under a fixed culture, so it does not change
            // with the user's UI language.
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140617669), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            try
            {
                _sqlda.Fill(reportDataSet);
            }
            catch (_Exception ex)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140617703) + ex.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();

            // Establecer los nombres de las tablas en el dataset del search
            try
            {
                // Dataset Search
                reportDataSet.Tables[0].TableName = tableName3;
                // If the batch returns fewer than seven tables, the indexer throws here and the
                // search stops with an error message.
                reportDataSet.Tables[1].TableName = tableName4;
                reportDataSet.Tables[2].TableName = tableName5;
                // Dataset Recap
                reportDataSet.Tables[3].TableName = tableName6;
                reportDataSet.Tables[4].TableName = tableName7;
                reportDataSet.Tables[5].TableName = tableName1;
                reportDataSet.Tables[6].TableName = tableName2;
            }
            catch (_Exception ex)
            {
                SetOrShowErrMsg(StringTable.Get(1140620836) + ex.Message);
                return;
            }

            // Si el modo es Detalle
            if (rn.Checked)
            {
                SetProcessMsg(StringTable.Get(1140620967));

                // Detail mode runs a second query with the same date and location values but
                // without the bit flags.
                using (_sqlda = new _SqlDataAdapter(StringTable.Get(1140621066), Conn))
                {
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = fj.EditValue;

                    using (var _ds = new _DataSet())
                    {
                        try
                        {
                            _sqlda.Fill(_ds, StringTable.Get(1140606345));
                        }
                        catch (_Exception ex)
                        {
                            _sqlda.SelectCommand.Parameters.Clear();
                            _sqlda.Dispose();
                            SetOrShowErrMsg(StringTable.Get(1140606397) + ex.Message);
                            return;
                        }
                        _sqlda.SelectCommand.Parameters.Clear();
                        _sqlda.Dispose();
                        // Añadir columnas a la tabla recap detallado
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140596025), typeof(decimal));
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140596108), typeof(decimal));
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140596205), typeof(decimal));
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140595291), typeof(decimal));
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140595378), typeof(decimal));
                        reportDataSet.Tables[tableName6].Columns.Add(StringTable.Get(1140595496), typeof(decimal));

                        // Actualizar la informaciòn en la tabla recap detallado 
                        foreach (_DataRow _dr_Det in _ds.Tables[StringTable.Get(1140606345)].Rows)
                        {
                            // Matches rows by comparing the key column as strings. Only the first
                            // matching recap row is updated because of the break, and the nested
                            // loops cost detail rows × recap rows comparisons.
                            foreach (_DataRow _dr in reportDataSet.Tables[tableName6].Rows)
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
            // The tableName1–tableName2 relation and its grid level are added only when tableName1 has rows.
            if (reportDataSet.Tables[tableName1].Rows.Count > 0)
            {
                // DataRelation enforces constraints by default. Adding it throws if parent key
                // values repeat or if a child key has no parent row.
                reportDataSet.Relations
                    .Add(StringTable.Get(1140605458),
                          reportDataSet.Tables[tableName1].Columns[StringTable.Get(1140601511)],
                          reportDataSet.Tables[tableName2].Columns[StringTable.Get(1140601511)]);
            }

            reportDataSet.Relations
                    .Add(StringTable.Get(1140605440),
                          reportDataSet.Tables[tableName3].Columns[StringTable.Get(1140605491)],
                          reportDataSet.Tables[tableName4].Columns[StringTable.Get(1140605491)]);

            // Here tableName5 and tableName7 are the parents and tableName3 is the child, which is the opposite of the
            // tableName3–tableName4 relation above.
            reportDataSet.Relations
                    .Add(StringTable.Get(1140605474),
                          reportDataSet.Tables[tableName5].Columns[StringTable.Get(1140605513)],
                          reportDataSet.Tables[tableName3].Columns[StringTable.Get(1140605513)]);

            reportDataSet.Relations
                    .Add(StringTable.Get(1140605562),
                          reportDataSet.Tables[tableName7].Columns[StringTable.Get(1140605591)],
                          reportDataSet.Tables[tableName3].Columns[StringTable.Get(1140605591)]);

            // Sources
            // Padre
            xk.DataSource = reportDataSet.Tables[tableName1];
            // Padres
            fe.DataSource = reportDataSet.Tables[tableName3];
            fn.DataSource = reportDataSet.Tables[tableName4];
            hi.DataSource = reportDataSet.Tables[tableName5];
            // Recap
            pj.DataSource = reportDataSet.Tables[tableName6];
            rq.DataSource = reportDataSet.Tables[tableName7];

            // Each level node name must equal the name of its DataRelation, or the detail view
            // never binds to the child rows.
            fe.LevelTree.Nodes.Add(StringTable.Get(1140605440), jf as _DevGridView);
            hi.LevelTree.Nodes.Add(StringTable.Get(1140605474), hw as _DevGridView);
            rq.LevelTree.Nodes.Add(StringTable.Get(1140605562), rr as _DevGridView);

            if (reportDataSet.Tables[tableName1].Rows.Count > 0)
            {
                xk.LevelTree.Nodes.Add(StringTable.Get(1140605458), xl as _DevGridView);
            }
            // Si no tiene registros el grid principal, ocultar el reclamo 
            if (reportDataSet.Tables[tableName1].Rows.Count == 0)
            {
                // With no rows in tableName1, its page and the abo and abh controls are hidden. That makes
                // the next search send NULL for the abo flag.
                fl.PageVisible = false;
                fk.SelectedTabPage = xj;
                xj.Text = StringTable.Get(1140614406);
                abo.Visible = false;
                abh.Visible = false;
            }
            // Mostrar
            else
            {
                fl.PageVisible = true;
                fk.SelectedTabPage = fl;
                xj.Text = StringTable.Get(1140614580);
                abo.Visible = true;
                abh.Visible = true;
            }
        }

        private void _SearchBrand()
        {
            _SqlCommand _SqlComma = new _SqlCommand(string.Empty, Conn);
            _SqlComma.CommandTimeout = 1200;
            // Brand search reads its own date and location editors, not the ones used by the main
            // search.
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = uv.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = uu.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = ut.EditValue;
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605577), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            // Quitar la tabla al _DataSet 
            if (reportDataSet.Tables.IndexOf(tableName8) >= 0)
            {
                // The old table is dropped first because Fill into an existing table merges or
                // appends rows instead of replacing them.
                reportDataSet.Tables.Remove(tableName8);
            }

            try
            {
                _sqlda.Fill(reportDataSet, tableName8);
            }
            catch (_Exception ex)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605612) + ex.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();
            _sqlda = null;

        }
        private void _BrandSources()
        {
            va.DataSource = reportDataSet.Tables[tableName8];
        }

        private void _SearchPermission()
        {
            _SqlCommand _SqlComma = new _SqlCommand(string.Empty, Conn);
            _SqlComma.CommandTimeout = 1200;
            // Parámetros
            _SqlComma.Parameters.Add(StringTable.Get(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140597136), _SqlDbType.Int).Value = fj.EditValue;
            _SqlComma.Parameters.Add(StringTable.Get(1140605671), _SqlDbType.Int).Value = pg.EditValue;
            _SqlComma.CommandText = SqlTextResources.GetResourceManager().GetString(StringTable.Get(1140605721), CultureInfo.GetCultureInfo(StringTable.Get(1140617715)));

            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);
            try
            {
                _sqlda.Fill(reportDataSet, tableName9);
            }
            catch (_SqlException ex)
            {
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(StringTable.Get(1140605697) + ex.Message);
                return;
            }
            _SqlComma.Dispose();
            _sqlda.Dispose();
        }

        private void _PermissionSources()
        {
            nv.DataSource = reportDataSet.Tables[tableName9];
        }
    }
}
