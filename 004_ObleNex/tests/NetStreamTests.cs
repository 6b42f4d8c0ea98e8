using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ObleNex.NetStream;
using Xunit;

namespace ObleNex.Tests
{
    /// <summary>
    /// Starts the camera stand-in on a free loopback port, as user "admin" with password "secret".
    /// </summary>
    public class CameraFixture
    {
        public readonly string Url;

        public CameraFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            new Thread(() => Camera.Program.Main(new[] { port, "admin", "secret" })) { IsBackground = true }.Start();
            Assert.True(Until(() => new NetStreamUserControl().ExecuteGetCommand(Url + "param.cgi?get=contrast", "admin", "secret") != null));
        }

        public static bool Until(Func<bool> condition)
        {
            for (int waited = 0; waited < 15000; waited += 50)
            {
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }
    }

    public class NetStreamTests : IClassFixture<CameraFixture>
    {
        private readonly string camera;

        public NetStreamTests(CameraFixture fixture)
        {
            camera = fixture.Url;
        }

        [Fact]
        public void StreamingShowsFramesUntilStopped()
        {
            var control = new NetStreamUserControl();
            control.StartStreaming(camera + "video.mjpg");

            Assert.True(CameraFixture.Until(() => control.GetDownloadStream() && control.GetTotalFrames() >= 3));
            Assert.NotNull(((PictureBox)control.Controls[0]).Image);
            control.StopStreaming();
            Assert.True(CameraFixture.Until(() => !control.GetDownloadStream()));
            long frames = control.GetTotalFrames();
            Thread.Sleep(300);
            Assert.Equal(frames, control.GetTotalFrames());

            foreach (string url in new[] { "", "not a camera url" })
            {
                var idle = new NetStreamUserControl();
                idle.StartStreaming(url);
                Thread.Sleep(300);
                Assert.False(idle.GetDownloadStream());
                Assert.Equal(0, idle.GetTotalFrames());
            }
        }

        [Fact]
        public void CommandsSendTheCamerasUserAndPassword()
        {
            var control = new NetStreamUserControl();
            string get = camera + "param.cgi?get=brightness", set = camera + "param.cgi?set=brightness&value=70";

            Assert.Equal("brightness=50", control.ExecuteGetCommand(get, "admin", "secret"));
            Assert.Null(control.ExecuteSetCommand(set, "admin", "wrong"));
            Assert.Equal("brightness=50", control.ExecuteGetCommand(get, "admin", "secret"));
            Assert.Equal("brightness=70", control.ExecuteSetCommand(set, "admin", "secret"));
            Assert.Equal("brightness=70", control.ExecuteGetCommand(get, "admin", "secret"));
        }

        [Fact]
        public void LoggingWritesOnlyWhileOn()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObleNex.log");
            File.Delete(log);
            var control = new NetStreamUserControl();

            control.ToggleLogging(true);
            control.StartStreaming("first bad url");
            Assert.Contains("Invalid url:", File.ReadAllText(log));

            control.ToggleLogging(false);
            File.Delete(log);
            control.StartStreaming("second bad url");
            Assert.False(File.Exists(log));
        }
    }
}
