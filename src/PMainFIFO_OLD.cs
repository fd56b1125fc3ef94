using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using PluginInterface;

namespace Sto_Product_Report
{
    /// <summary>
    /// The old FIFO screen, opened from the report with the report's connection. What it shows is
    /// not in these sources (its one caller only creates it, hands it the connection and shows
    /// it), so it opens as an empty screen with an empty grid of its own.
    /// </summary>
    public class PMainFIFO_OLD : FormPlugin
    {
        private GridControl fifoGrid;
        private BandedGridView fifoView;

        public PMainFIFO_OLD()
        {
            fifoGrid = new GridControl();
            fifoView = new BandedGridView();
            fifoGrid.MainView = fifoView;
            fifoView.GridControl = fifoGrid;
            fifoGrid.Dock = DockStyle.Fill;
            Controls.Add(fifoGrid);
            ClientSize = new System.Drawing.Size(900, 560);
            Name = "PMainFIFO_OLD";
            Text = "FIFO";
        }
    }
}
