namespace ObleNex.NetStream
{
    partial class NetStreamUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.streamDownloaderBGW = new System.ComponentModel.BackgroundWorker();
            this.viewerPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // streamDownloaderBGW
            // 
            this.streamDownloaderBGW.WorkerReportsProgress = true;
            this.streamDownloaderBGW.WorkerSupportsCancellation = true;
            this.streamDownloaderBGW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.StreamDownloaderBGW_DoWork);
            // 
            // viewerPicBox
            // 
            this.viewerPicBox.BackColor = System.Drawing.Color.White;
            this.viewerPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewerPicBox.Location = new System.Drawing.Point(0, 0);
            this.viewerPicBox.Name = "viewerPicBox";
            this.viewerPicBox.Size = new System.Drawing.Size(800, 600);
            this.viewerPicBox.TabIndex = 36;
            this.viewerPicBox.TabStop = false;
            // 
            // NetStreamUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewerPicBox);
            this.Name = "NetStreamUserControl";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.viewerPicBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.BackgroundWorker streamDownloaderBGW;
        private System.Windows.Forms.PictureBox viewerPicBox;
    }
}
