// Stand-in for the ERP host's plug-in SDK, written for this project:
// the data helper (FormPlugin.DBRes) that fills DataSet tables over the form's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PluginInterface
{
    public class DBResource
    {
        private readonly FormPlugin owner;
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public DBResource(FormPlugin owner)
        {
            this.owner = owner;
        }

        // Queues the parameter for the next Fill; the caller sets its Value.
        public SqlParameter AddParam(SqlParameter parameter)
        {
            parameters.Add(parameter);
            return parameter;
        }

        // Runs sql on the owner's Conn and replaces table tableName of ds with the result.
        // A bare name without whitespace is run as a stored procedure.
        public void Fill(DataSet ds, string sql, string tableName)
        {
            if (ds.Tables.Contains(tableName))
            {
                DataTable old = ds.Tables[tableName];
                if (ds.Tables.CanRemove(old))
                {
                    ds.Tables.Remove(old);
                }
                else
                {
                    old.Clear();
                }
            }

            using (SqlCommand cmd = new SqlCommand(sql.Trim(), owner.Conn))
            {
                cmd.CommandType = IsBareName(cmd.CommandText) ? CommandType.StoredProcedure : CommandType.Text;
                foreach (SqlParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }
                try
                {
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(ds, tableName);
                    }
                }
                catch (Exception ex)
                {
                    if (ds.Tables.Contains(tableName))
                    {
                        ds.Tables[tableName].Clear();
                    }
                    FormPlugin.SetOrShowErrMsg(ex.Message);
                }
                finally
                {
                    cmd.Parameters.Clear();
                    parameters.Clear();
                }
            }
        }

        private static bool IsBareName(string text)
        {
            if (text.Length == 0)
            {
                return false;
            }
            foreach (char c in text)
            {
                if (char.IsWhiteSpace(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
