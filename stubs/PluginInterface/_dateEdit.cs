// Stand-in for the ERP host's plug-in SDK, written for this project: the host's date editor.
namespace PluginInterface
{
    public class _dateEdit : DevExpress.XtraEditors.DateEdit
    {
    }
}
