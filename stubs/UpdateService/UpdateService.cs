// Stand-in for the vendor's update service, which can't be had. It serves the newest update
// package of one folder over HTTP on 127.0.0.1, computing every answer from that folder.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;

namespace com.rational.ag.stubs
{
    /// <summary>
    /// GET update answers the newest *.zip of the folder as JSON (number: its name less .zip,
    /// created: its last write time in UTC, size: its length), GET update/package that zip and
    /// GET update/image the PNG named after its number. Without a zip or an image the answer is a
    /// 404; while a file named maintenance is in the folder, every answer is a 503.
    /// </summary>
    public class UpdateService
    {
        private String folder;
        private HttpListener listener = new HttpListener();

        public UpdateService(String folder, int port)
        {
            this.folder = folder;
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// UpdateService.exe folder port
        /// </summary>
        public static void Main(String[] args)
        {
            new UpdateService(args[0], int.Parse(args[1])).start();
            Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " on http://127.0.0.1:" + args[1] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers requests on a background thread until stop.
        /// </summary>
        public void start()
        {
            this.listener.Start();
            Thread serveThread = new Thread(this.serve);
            serveThread.IsBackground = true;
            serveThread.Start();
        }

        public void stop()
        {
            this.listener.Close();
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                this.answer(context);
            }
        }

        private void answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            String resource = context.Request.Url.AbsolutePath.Trim('/');
            FileInfo package = new DirectoryInfo(this.folder).GetFiles("*.zip").OrderByDescending(file => file.LastWriteTimeUtc).FirstOrDefault();
            String number = package == null ? null : Path.GetFileNameWithoutExtension(package.Name);

            if (File.Exists(Path.Combine(this.folder, "maintenance")))
            {
                response.StatusCode = (int)HttpStatusCode.ServiceUnavailable;
            }
            else if (package != null && resource == "update")
            {
                UpdateInformation information = new UpdateInformation();
                information.number = number;
                information.created = package.LastWriteTimeUtc.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
                information.size = package.Length;
                MemoryStream json = new MemoryStream();
                new DataContractJsonSerializer(typeof(UpdateInformation)).WriteObject(json, information);
                this.write(response, "application/json", json.ToArray());
            }
            else if (package != null && resource == "update/package")
            {
                this.write(response, "application/zip", File.ReadAllBytes(package.FullName));
            }
            else if (package != null && resource == "update/image" && File.Exists(Path.Combine(this.folder, number + ".png")))
            {
                this.write(response, "image/png", File.ReadAllBytes(Path.Combine(this.folder, number + ".png")));
            }
            else
            {
                response.StatusCode = (int)HttpStatusCode.NotFound;
            }
            response.Close();
        }

        private void write(HttpListenerResponse response, String contentType, byte[] body)
        {
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
