using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ObleNex.NetStream
{
    /// <summary>
    /// Reads a camera's MJPEG stream (multipart/x-mixed-replace of JPEG frames) into a picture box,
    /// and sends the camera its commands.
    /// </summary>
    public class ImageViewer
    {
        private readonly PictureBox pictureBox;
        private volatile bool stopRequested;
        private volatile WebRequest streamRequest;

        public long TotalFrames { get; private set; }
        public bool DownloadStream { get; private set; }

        public ImageViewer(PictureBox pictureBox)
        {
            this.pictureBox = pictureBox;
        }

        /// <summary>
        /// Shows frame after frame until Stop or the end of the stream; runs on the caller's thread.
        /// </summary>
        public void Start(string url)
        {
            stopRequested = false;
            try
            {
                streamRequest = WebRequest.Create(url);
                using (WebResponse response = streamRequest.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    DownloadStream = true;
                    byte[] frame;
                    while (!stopRequested && (frame = ReadFrame(stream)) != null)
                    {
                        Show(Image.FromStream(new MemoryStream(frame)));
                        TotalFrames++;
                    }
                }
            }
            catch (Exception e)
            {
                // Stop aborts the request, which ends a blocked read with an exception.
                if (!stopRequested)
                    LogHelper.WriteMessage($"Stream error: {e.Message}");
            }
            finally
            {
                DownloadStream = false;
            }
        }

        public void Stop()
        {
            stopRequested = true;
            streamRequest?.Abort();
        }

        public string ExecuteGetCommand(string url, string username, string password)
        {
            return ExecuteCommand(url, new NetworkCredential(username, password));
        }

        public string ExecuteSetCommand(string url, string username, string password)
        {
            return ExecuteCommand(url, new NetworkCredential(username, password));
        }

        /// <summary>
        /// Returns the camera's answer, or null when the request fails.
        /// </summary>
        private string ExecuteCommand(string url, ICredentials credentials)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Credentials = credentials;
                using (WebResponse response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteMessage($"Command {url} failed: {e.Message}");
                return null;
            }
        }

        /// <summary>
        /// Reads the next part's headers up to the blank line after its Content-Length, then the JPEG
        /// that many bytes long; null at the end of the stream.
        /// </summary>
        private static byte[] ReadFrame(Stream stream)
        {
            int length = -1;
            string line;
            while ((line = ReadLine(stream)) != null && (line.Length > 0 || length < 0))
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring("Content-Length:".Length).Trim());
            }
            if (line == null)
                return null;

            var frame = new byte[length];
            for (int read = 0, n; read < length; read += n)
            {
                if ((n = stream.Read(frame, read, length - read)) == 0)
                    return null;
            }
            return frame;
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        /// <summary>
        /// Puts the image in the picture box, on the UI thread once the box has a window.
        /// </summary>
        private void Show(Image image)
        {
            if (pictureBox.InvokeRequired)
            {
                pictureBox.BeginInvoke(new Action<Image>(Show), image);
                return;
            }
            Image old = pictureBox.Image;
            pictureBox.Image = image;
            old?.Dispose();
        }
    }
}
