/*
 * Loads a report table into the shared reportData DataSet under extraTableName and binds it to
 * brandGrid. The SQL text is read from SqlTextResources for the ja-JP culture, and the date-range
 * and company parameters come from the editors. LoadBrandReportData has to run first, because
 * BindBrandGrid only reads the table back by name.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace Sto_Product_Report
{
    public partial class PMain
    {
        #region Candidates Data
        private void LoadBrandReportData()
        {
            //データ取得
            SqlCommand cmd = new SqlCommand(string.Empty, Conn);
            // Twenty minutes, expressed in seconds (1200).
            cmd.CommandTimeout = 20 * 60;
            cmd.Parameters.Add("@FROM_DATE", SqlDbType.DateTime).Value = brandStartDateEdit.EditValue;
            cmd.Parameters.Add("@TO_DATE", SqlDbType.DateTime).Value = brandEndDateEdit.EditValue;
            cmd.Parameters.Add("@SITE_ALIAS_CD", SqlDbType.Int).Value = brandCompanyLookUp.EditValue;

            //--商品別売上集計
            cmd.CommandText = SqlTextResources.GetResourceManager().GetString("SelectSql", CultureInfo.GetCultureInfo("ja-JP"));
            SqlDataAdapter da = new SqlDataAdapter(cmd);

            // Dropping the previous table first makes Fill build a new one, so rows from an
            // earlier run are not added to this result.
            if (reportData.Tables.IndexOf(extraTableName) >= 0)
            {
                reportData.Tables.Remove(extraTableName);
            }
            try
            {
                //Fill
                da.Fill(reportData, extraTableName);
            }
            catch (Exception ex)
            {
                cmd.Parameters.Clear();
                cmd.Dispose();

                // The old table was already removed, so after a failure reportData holds no table
                // under extraTableName.
                SetOrShowErrMsg("データの取得に失敗しました。" + ex.Message);
                return;
            }

            //Dispose
            cmd.Parameters.Clear();
            cmd.Dispose();
            da.Dispose();
            da = null;
        }
        #endregion Candidates Data


        #region Candidates Display Data
        private void BindBrandGrid()
        {
            DataTable tbl = reportData.Tables[extraTableName];
            brandGrid.DataSource = tbl;
        }

        #endregion Candidates Display Data

    }
}
