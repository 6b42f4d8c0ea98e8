// Stand-in for an IP camera, a device that can't be had here. An HTTP server on 127.0.0.1:
//   GET /video.mjpg                         an endless MJPEG stream of frames that it draws, each
//                                           with its number
//   GET /param.cgi?get=NAME                 answers NAME=VALUE
//   GET /param.cgi?set=NAME&value=VALUE     changes it
// Both commands need HTTP Basic authentication as the user and password that it was started with
// (else 401).
// Run: mono Camera.exe PORT USER PASSWORD
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Camera
{
    public static class Program
    {
        private static readonly Dictionary<string, string> parameters = new Dictionary<string, string>
        {
            { "brightness", "50" },
            { "contrast", "50" }
        };

        public static void Main(string[] args)
        {
            string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(args[1] + ":" + args[2]));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Camera stand-in: http://127.0.0.1:{0}/video.mjpg", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                new Thread(() => Answer(context, credentials)) { IsBackground = true }.Start();
            }
        }

        private static void Answer(HttpListenerContext context, string credentials)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                if (request.Url.AbsolutePath == "/video.mjpg")
                {
                    Stream(response);
                    return;
                }

                string set = request.QueryString["set"];
                string name = set ?? request.QueryString["get"];
                if (request.Url.AbsolutePath != "/param.cgi" || name == null)
                    response.StatusCode = 404;
                else if (request.Headers["Authorization"] != "Basic " + credentials)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"Camera\"");
                }
                else
                {
                    lock (parameters)
                    {
                        if (set != null)
                            parameters[name] = request.QueryString["value"];
                        if (parameters.ContainsKey(name))
                            Write(response, name + "=" + parameters[name]);
                        else
                            response.StatusCode = 404;
                    }
                }
                response.Close();
            }
            catch (Exception)
            {
                // The viewer went away.
                response.Abort();
            }
        }

        private static void Write(HttpListenerResponse response, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = "text/plain";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Sends ten frames a second until the viewer closes the connection.
        /// </summary>
        private static void Stream(HttpListenerResponse response)
        {
            response.ContentType = "multipart/x-mixed-replace; boundary=frame";
            response.SendChunked = true;
            for (long number = 1; ; number++)
            {
                byte[] jpeg = Draw(number);
                byte[] head = Encoding.ASCII.GetBytes("--frame\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                response.OutputStream.Write(head, 0, head.Length);
                response.OutputStream.Write(jpeg, 0, jpeg.Length);
                response.OutputStream.Write(new byte[] { 13, 10 }, 0, 2);
                response.OutputStream.Flush();
                Thread.Sleep(100);
            }
        }

        private static byte[] Draw(long number)
        {
            using (var bitmap = new Bitmap(320, 240))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 20))
            using (var memory = new MemoryStream())
            {
                graphics.Clear(Color.FromArgb(30, 60 + (int)(number % 100), 90));
                graphics.FillEllipse(Brushes.Orange, (number * 8) % 320 - 20, 150, 40, 40);
                graphics.DrawString("Frame " + number, font, Brushes.White, 10, 10);
                graphics.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), font, Brushes.White, 10, 50);
                bitmap.Save(memory, ImageFormat.Jpeg);
                return memory.ToArray();
            }
        }
    }
}
