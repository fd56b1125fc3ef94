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
            _SqlComma.Parameters.Add(q.bt(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140597136), _SqlDbType.Int).Value = fj.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140617579), _SqlDbType.Bit).Value = mz.Checked;
            _SqlComma.Parameters.Add(q.bt(1140617622), _SqlDbType.Bit).Value = ud.Checked;
            // This parameter is always sent as NULL from this search.
            _SqlComma.Parameters.Add(q.bt(1140617659), _SqlDbType.Int).Value = DBNull.Value;
            // _Relations shows abo only when the previous search returned rows in table cg. Until
            // then, and after an empty result, this flag goes out as NULL rather than false.
            if (abo.Visible == false)
            {
                _SqlComma.Parameters.Add(q.bt(1140617641), _SqlDbType.Bit).Value = DBNull.Value;
            }
            else
            {
                _SqlComma.Parameters.Add(q.bt(1140617641), _SqlDbType.Bit).Value = abo.Checked;
            }

            // The query text is read from resources under a fixed culture, so it does not change
            // with the user's UI language.
            _SqlComma.CommandText = t.ca().GetString(q.bt(1140617669), CultureInfo.GetCultureInfo(q.bt(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            try
            {
                _sqlda.Fill(ce);
            }
            catch (_Exception ex)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                _sqlda.Dispose();
                SetOrShowErrMsg(q.bt(1140617703) + ex.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();

            // Establecer los nombres de las tablas en el dataset del search
            try
            {
                // Dataset Search
                ce.Tables[0].TableName = ci;
                // If the batch returns fewer than seven tables, the indexer throws here and the
                // search stops with an error message.
                ce.Tables[1].TableName = cj;
                ce.Tables[2].TableName = ck;
                // Dataset Recap
                ce.Tables[3].TableName = cl;
                ce.Tables[4].TableName = cm;
                ce.Tables[5].TableName = cg;
                ce.Tables[6].TableName = ch;
            }
            catch (_Exception ex)
            {
                SetOrShowErrMsg(q.bt(1140620836) + ex.Message);
                return;
            }

            // Si el modo es Detalle
            if (rn.Checked)
            {
                SetProcessMsg(q.bt(1140620967));

                // Detail mode runs a second query with the same date and location values but
                // without the bit flags.
                using (_sqlda = new _SqlDataAdapter(q.bt(1140621066), Conn))
                {
                    _sqlda.SelectCommand.Parameters.Add(q.bt(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(q.bt(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
                    _sqlda.SelectCommand.Parameters.Add(q.bt(1140597136), _SqlDbType.Int).Value = fj.EditValue;

                    using (var _ds = new _DataSet())
                    {
                        try
                        {
                            _sqlda.Fill(_ds, q.bt(1140606345));
                        }
                        catch (_Exception ex)
                        {
                            _sqlda.SelectCommand.Parameters.Clear();
                            _sqlda.Dispose();
                            SetOrShowErrMsg(q.bt(1140606397) + ex.Message);
                            return;
                        }
                        _sqlda.SelectCommand.Parameters.Clear();
                        _sqlda.Dispose();
                        // Añadir columnas a la tabla recap detallado
                        ce.Tables[cl].Columns.Add(q.bt(1140596025), typeof(decimal));
                        ce.Tables[cl].Columns.Add(q.bt(1140596108), typeof(decimal));
                        ce.Tables[cl].Columns.Add(q.bt(1140596205), typeof(decimal));
                        ce.Tables[cl].Columns.Add(q.bt(1140595291), typeof(decimal));
                        ce.Tables[cl].Columns.Add(q.bt(1140595378), typeof(decimal));
                        ce.Tables[cl].Columns.Add(q.bt(1140595496), typeof(decimal));

                        // Actualizar la informaciòn en la tabla recap detallado 
                        foreach (_DataRow _dr_Det in _ds.Tables[q.bt(1140606345)].Rows)
                        {
                            // Matches rows by comparing the key column as strings. Only the first
                            // matching recap row is updated because of the break, and the nested
                            // loops cost detail rows × recap rows comparisons.
                            foreach (_DataRow _dr in ce.Tables[cl].Rows)
                            {
                                if (_dr_Det[q.bt(1140599839)].ToString() == _dr[q.bt(1140599839)].ToString())
                                {
                                    _dr[q.bt(1140596025)] = _dr_Det[q.bt(1140596025)];
                                    _dr[q.bt(1140596108)] = _dr_Det[q.bt(1140596108)];
                                    _dr[q.bt(1140596205)] = _dr_Det[q.bt(1140596205)];
                                    _dr[q.bt(1140595291)] = _dr_Det[q.bt(1140595291)];
                                    _dr[q.bt(1140595378)] = _dr_Det[q.bt(1140595378)];
                                    _dr[q.bt(1140595496)] = _dr_Det[q.bt(1140595496)];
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
            // The cg–ch relation and its grid level are added only when cg has rows.
            if (ce.Tables[cg].Rows.Count > 0)
            {
                // DataRelation enforces constraints by default. Adding it throws if parent key
                // values repeat or if a child key has no parent row.
                ce.Relations
                    .Add(q.bt(1140605458),
                          ce.Tables[cg].Columns[q.bt(1140601511)],
                          ce.Tables[ch].Columns[q.bt(1140601511)]);
            }

            ce.Relations
                    .Add(q.bt(1140605440),
                          ce.Tables[ci].Columns[q.bt(1140605491)],
                          ce.Tables[cj].Columns[q.bt(1140605491)]);

            // Here ck and cm are the parents and ci is the child, which is the opposite of the
            // ci–cj relation above.
            ce.Relations
                    .Add(q.bt(1140605474),
                          ce.Tables[ck].Columns[q.bt(1140605513)],
                          ce.Tables[ci].Columns[q.bt(1140605513)]);

            ce.Relations
                    .Add(q.bt(1140605562),
                          ce.Tables[cm].Columns[q.bt(1140605591)],
                          ce.Tables[ci].Columns[q.bt(1140605591)]);

            // Sources
            // Padre
            xk.DataSource = ce.Tables[cg];
            // Padres
            fe.DataSource = ce.Tables[ci];
            fn.DataSource = ce.Tables[cj];
            hi.DataSource = ce.Tables[ck];
            // Recap
            pj.DataSource = ce.Tables[cl];
            rq.DataSource = ce.Tables[cm];

            // Each level node name must equal the name of its DataRelation, or the detail view
            // never binds to the child rows.
            fe.LevelTree.Nodes.Add(q.bt(1140605440), jf as _DevGridView);
            hi.LevelTree.Nodes.Add(q.bt(1140605474), hw as _DevGridView);
            rq.LevelTree.Nodes.Add(q.bt(1140605562), rr as _DevGridView);

            if (ce.Tables[cg].Rows.Count > 0)
            {
                xk.LevelTree.Nodes.Add(q.bt(1140605458), xl as _DevGridView);
            }
            // Si no tiene registros el grid principal, ocultar el reclamo 
            if (ce.Tables[cg].Rows.Count == 0)
            {
                // With no rows in cg, its page and the abo and abh controls are hidden. That makes
                // the next search send NULL for the abo flag.
                fl.PageVisible = false;
                fk.SelectedTabPage = xj;
                xj.Text = q.bt(1140614406);
                abo.Visible = false;
                abh.Visible = false;
            }
            // Mostrar
            else
            {
                fl.PageVisible = true;
                fk.SelectedTabPage = fl;
                xj.Text = q.bt(1140614580);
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
            _SqlComma.Parameters.Add(q.bt(1140617549), _SqlDbType.DateTime).Value = uv.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140617595), _SqlDbType.DateTime).Value = uu.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140597136), _SqlDbType.Int).Value = ut.EditValue;
            _SqlComma.CommandText = t.ca().GetString(q.bt(1140605577), CultureInfo.GetCultureInfo(q.bt(1140617715)));
            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);

            // Quitar la tabla al _DataSet 
            if (ce.Tables.IndexOf(ek) >= 0)
            {
                // The old table is dropped first because Fill into an existing table merges or
                // appends rows instead of replacing them.
                ce.Tables.Remove(ek);
            }

            try
            {
                _sqlda.Fill(ce, ek);
            }
            catch (_Exception ex)
            {
                _SqlComma.Parameters.Clear();
                _SqlComma.Dispose();
                SetOrShowErrMsg(q.bt(1140605612) + ex.Message);
                return;
            }

            _SqlComma.Parameters.Clear();
            _SqlComma.Dispose();
            _sqlda.Dispose();
            _sqlda = null;

        }
        private void _BrandSources()
        {
            va.DataSource = ce.Tables[ek];
        }

        private void _SearchPermission()
        {
            _SqlCommand _SqlComma = new _SqlCommand(string.Empty, Conn);
            _SqlComma.CommandTimeout = 1200;
            // Parámetros
            _SqlComma.Parameters.Add(q.bt(1140617549), _SqlDbType.DateTime).Value = gv.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140617595), _SqlDbType.DateTime).Value = gu.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140597136), _SqlDbType.Int).Value = fj.EditValue;
            _SqlComma.Parameters.Add(q.bt(1140605671), _SqlDbType.Int).Value = pg.EditValue;
            _SqlComma.CommandText = t.ca().GetString(q.bt(1140605721), CultureInfo.GetCultureInfo(q.bt(1140617715)));

            _SqlDataAdapter _sqlda = new _SqlDataAdapter(_SqlComma);
            try
            {
                _sqlda.Fill(ce, el);
            }
            catch (_SqlException ex)
            {
                SetOrShowErrMsg(q.bt(1140605697) + ex.Message);
                return;
            }
            _SqlComma.Dispose();
            _sqlda.Dispose();
        }

        private void _PermissionSources()
        {
            nv.DataSource = ce.Tables[el];
        }
    }
}
