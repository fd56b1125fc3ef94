// Stand-in for the ERP host's plug-in SDK, written for this project:
// shared helpers of the host (its image resources, the grid double-click check).
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace PluginInterface
{
    public static class _static
    {
        // The host's images are not part of this project: every name gives null.
        public static ResourceManager rm = new EmptyResourceManager();

        // True for a left double click on a cell of a data row of the view.
        public static bool _MouseCheck(MouseEventArgs e, GridView view)
        {
            if (e == null || view == null || e.Button != MouseButtons.Left || e.Clicks != 2)
            {
                return false;
            }
            GridHitInfo hit = view.CalcHitInfo(e.Location);
            return hit.InRow && hit.InRowCell && hit.RowHandle >= 0;
        }

        private class EmptyResourceManager : ResourceManager
        {
            public override object GetObject(string name)
            {
                return null;
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                return null;
            }

            public override string GetString(string name)
            {
                return null;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return null;
            }
        }
    }
}
