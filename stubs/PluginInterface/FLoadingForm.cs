// Stand-in for the ERP host's plug-in SDK, written for this project:
// the small form shown while FormPlugin.ShowLoading runs a process.
using System.Drawing;
using System.Windows.Forms;

namespace PluginInterface
{
    public class FLoadingForm : Form
    {
        public delegate void TheProcess();

        public delegate void TheActionIfSucceed();

        private Label label;

        public FLoadingForm()
        {
            label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = "Loading...";
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            TopMost = true;
            ClientSize = new Size(300, 80);
            Text = "Loading";
        }

        public void SetMessage(string message)
        {
            label.Text = message;
            label.Refresh();
        }
    }
}
