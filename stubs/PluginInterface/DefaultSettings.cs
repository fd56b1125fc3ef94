// Stand-in for the ERP host's plug-in SDK, written for this project:
// the settings the host hands to every plug-in screen.
using System.IO;

namespace PluginInterface
{
    public static class DefaultSettings
    {
        // Warehouse the user works in; -1 when the host has none.
        public static int active_warehouse_id = -1;

        public static bool is_OF_DB;

        // Comma list of the user's rights: cost, edit, delete, print.
        public static string Permissions = string.Empty;

        // Folder that FormPlugin.ToExcel writes into.
        public static string ExportFolder = Path.GetTempPath();
    }
}
