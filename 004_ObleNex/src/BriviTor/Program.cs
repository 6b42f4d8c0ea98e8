using System;
using System.Windows.Forms;
using ObleNex.NetStream;

namespace BriviTor
{
    public static class Program
    {
        /// <summary>
        /// Opens a window that one NetStreamUserControl fills, streaming the camera URL given on the
        /// command line until the window closes.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var viewer = new NetStreamUserControl { Dock = DockStyle.Fill };
            var window = new Form { Text = "BriviTor", ClientSize = viewer.Size };
            window.Controls.Add(viewer);
            window.Shown += (sender, e) => viewer.StartStreaming(args.Length > 0 ? args[0] : null);
            window.FormClosing += (sender, e) => viewer.StopStreaming();
            Application.Run(window);
        }
    }
}
