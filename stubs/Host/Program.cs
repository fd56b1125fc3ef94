// Stand-in for the ERP host program, written for this project: reads the settings,
// opens the connection and runs the stock report screen.
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace Host
{
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormPlugin.UserID = int.Parse(Setting("UserID"));
            DefaultSettings.active_warehouse_id = int.Parse(Setting("ActiveWarehouseId"));
            DefaultSettings.is_OF_DB = bool.Parse(Setting("is_OF_DB"));
            DefaultSettings.Permissions = Setting("Permissions") ?? string.Empty;
            string exportFolder = Setting("ExportFolder");
            if (!string.IsNullOrEmpty(exportFolder))
            {
                DefaultSettings.ExportFolder = exportFolder;
            }

            using (SqlConnection conn = new SqlConnection(Setting("ConnectionString")))
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    FormPlugin.ShowMessage(ex.Message, MessageBoxButtons.OK);
                    return 1;
                }
                using (Sto_Product_Report.PMain form = new Sto_Product_Report.PMain())
                {
                    form.Conn = conn;
                    Application.Run(form);
                }
            }
            return 0;
        }

        // An environment variable of the same name wins over Host.exe.config.
        private static string Setting(string name)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? ConfigurationManager.AppSettings[name] : value;
        }
    }
}
