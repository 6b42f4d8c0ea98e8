/*
 * Shows a network stream in this control's picture box. The constructor hands the picture box to
 * an ImageViewer, and StartStreaming checks the address, stores it in a field and starts the
 * background worker, whose DoWork runs ImageViewer.Start on that stored address off the UI thread.
 * Stopping, frame counts and get/set commands go straight to the same ImageViewer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObleNex.NetStream
{
    public partial class NetStreamUserControl : UserControl
    {
        ImageViewer imageViewer;
        /// <summary>
        /// Written by StartStreaming before the worker starts and read by DoWork on the worker
        /// thread.
        /// </summary>
        private string url;

        public NetStreamUserControl()
        {
            InitializeComponent();
            imageViewer = new ImageViewer(viewerPicBox);
        }

        private void StreamDownloaderBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            imageViewer.Start(url);
        }

        /// <summary>
        /// True only when the string is non-empty and Uri parses it as absolute; a parse failure is
        /// logged and gives false.
        /// </summary>
        private bool ValidateUrl(string cameraUrl)
        {
            bool isValid;
            bool isAbsoluteURL = false;

            if (String.IsNullOrEmpty(cameraUrl))
            {
                isValid = false;
            }
            else
            {
                isValid = true;
                try
                {
                    Uri uriResult = new Uri(cameraUrl);
                    isAbsoluteURL = uriResult.IsAbsoluteUri;
                }
                catch (Exception e)
                {
                    isValid = false;
                    LogHelper.WriteMessage($"Invalid url: {e.Message}");
                } 
            }

            return isValid && isAbsoluteURL; 
        }

        public long GetTotalFrames()
        {
            return imageViewer.TotalFrames;
        }

        public bool GetDownloadStream()
        {
            return imageViewer.DownloadStream;
        }

        public void ToggleLogging(bool enableLogging)
        {
            LogHelper.LogginEnabled = enableLogging;
        }

        public void StartStreaming(string cameraUrl)
        {
            if (ValidateUrl(cameraUrl))
            {
                // Must be set before RunWorkerAsync, since DoWork reads this field.
                url = cameraUrl;
                try
                {
                    // Throws if the worker is still busy from an earlier start; the catch logs
                    // that instead of letting it escape.
                    streamDownloaderBGW.RunWorkerAsync();
                }
                catch (Exception e)
                {
                    LogHelper.WriteMessage($"Error: {e.Message}{Environment.NewLine}\t{e.StackTrace}");
                }
            }
        }

        public void StopStreaming()
        {
            imageViewer.Stop();
        }

        public string ExecuteGetCommand(string commandURL, string username, string password)
        {
            return imageViewer.ExecuteGetCommand(commandURL, username, password);
        }

        public string ExecuteSetCommand(string commandURL, string username, string password)
        {
            return imageViewer.ExecuteSetCommand(commandURL, username, password);
        }
    }
}
