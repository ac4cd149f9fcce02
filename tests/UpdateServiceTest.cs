/*
 * Drives the loader's RestClient and UpdateManager against UpdateService from stubs, which serves
 * a service folder inside the test's temporary folder on a free loopback port. It starts in the
 * constructor and stops in Dispose before the base class deletes the folder. One test follows a
 * zip package from the JSON answer to unpacking; the other checks how 404, 503 and an unreachable
 * port arrive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.external.rest;
using com.rational.ag.loader.managers;
using com.rational.ag.stubs;
using Xunit;

namespace com.rational.ag.tests
{
    /// <summary>
    /// Runs the loader's update steps against the stand-in for the update service.
    /// </summary>
    public class UpdateServiceTest : TemporaryFolder
    {
        private String serviceFolder;
        private String serverAddress;
        private UpdateService service;

        public UpdateServiceTest()
        {
            this.serviceFolder = Directory.CreateDirectory(Path.Combine(this.path, "service")).FullName;
            int port = freePort();
            this.serverAddress = "http://127.0.0.1:" + port + "/";
            this.service = new UpdateService(this.serviceFolder, port);
            this.service.start();
        }

        public override void Dispose()
        {
            this.service.stop();
            base.Dispose();
        }

        /// <summary>
        /// Port 0 makes the system pick an unused loopback port, which is released at once so the
        /// service can bind it, or so nothing listens there.
        /// </summary>
        private static int freePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void addEntry(ZipArchive archive, String name, String content)
        {
            using (StreamWriter entry = new StreamWriter(archive.CreateEntry(name).Open()))
            {
                entry.Write(content);
            }
        }

        [Fact]
        public void downloadsListsAndUnpacksThePackage()
        {
            // The name less .zip becomes the served number, so this package is number 2.0.0.0.
            String package = Path.Combine(this.serviceFolder, "2.0.0.0.zip");
            using (ZipArchive archive = ZipFile.Open(package, ZipArchiveMode.Create))
            {
                addEntry(archive, "RATIONAL-Loader-iCombi.exe", "new loader");
                // A directory entry with no content; the expected file list leaves it out.
                archive.CreateEntry("language/");
                addEntry(archive, "language/ApplicationLanguage.txt", "de");
            }

            String json = Encoding.UTF8.GetString(new RestClient(this.serverAddress).get("update"));
            Assert.Contains("\"number\":\"2.0.0.0\"", json);
            Assert.Contains("\"size\":" + new FileInfo(package).Length, json);

            UpdateManager updateManager = new UpdateManager(this.serverAddress);
            List<SoftwareUpdateFile> files = updateManager.downloadPackage();

            Assert.Equal(File.ReadAllBytes(package), File.ReadAllBytes("update/package.zip"));
            Assert.Equal(new[] { "RATIONAL-Loader-iCombi.exe", "language/ApplicationLanguage.txt" }, files.ConvertAll(file => file.name));
            // Sizes are the entry lengths: "new loader" has 10 characters and "de" has 2.
            Assert.Equal(new[] { 10L, 2L }, files.ConvertAll(file => file.size));

            // Files are expected at their entry paths in the current folder, and completeUpdate to
            // leave update.tmp there.
            files.ForEach(updateManager.decompressFile);
            updateManager.completeUpdate();

            Assert.Equal("new loader", File.ReadAllText("RATIONAL-Loader-iCombi.exe"));
            Assert.Equal("de", File.ReadAllText("language/ApplicationLanguage.txt"));
            Assert.True(File.Exists("update.tmp"));
        }

        [Fact]
        public void failuresArriveAsTheWebExceptionsOfTheirScreens()
        {
            RestClient restClient = new RestClient(this.serverAddress);

            // The service folder has no zip yet, so update answers 404.
            WebException notFound = Assert.Throws<WebException>(() => restClient.get("update"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)notFound.Response).StatusCode);

            // The maintenance file turns every answer into 503, even without a package.
            File.WriteAllText(Path.Combine(this.serviceFolder, "maintenance"), "");
            WebException maintenance = Assert.Throws<WebException>(() => restClient.get("update"));
            Assert.Equal(HttpStatusCode.ServiceUnavailable, ((HttpWebResponse)maintenance.Response).StatusCode);

            // Nothing listens on a fresh free port, so the request fails before any HTTP answer
            // and carries no response.
            WebException network = Assert.Throws<WebException>(() => new RestClient("http://127.0.0.1:" + freePort() + "/").get("update"));
            Assert.Null(network.Response);
        }
    }
}
