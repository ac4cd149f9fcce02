using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Media.Imaging;
using com.privaro.ag.controls;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.external.rest;

namespace com.rational.ag.loader.managers
{
    /// <summary>
    /// The steps of the update run that talk to the update service and touch files. All paths are
    /// relative to the current folder, the loader's own.
    /// </summary>
    public class UpdateManager
    {
        private const String packageFile = "update/package.zip";
        private const String updateMarkerFile = "update.tmp";

        private RestClient restClient;

        public UpdateManager(String serverAddress)
        {
            this.restClient = new RestClient(serverAddress);
        }

        /// <summary>
        /// Reads the newest update and its image; without an image (404) descriptionImage stays null.
        /// </summary>
        public SoftwareUpdate getUpdate()
        {
            SoftwareUpdate update;
            using (MemoryStream json = new MemoryStream(this.restClient.get("update")))
            {
                update = (SoftwareUpdate)new DataContractJsonSerializer(typeof(SoftwareUpdate)).ReadObject(json);
            }

            try
            {
                using (MemoryStream png = new MemoryStream(this.restClient.get("update/image")))
                using (Bitmap bitmap = new Bitmap(png))
                {
                    BitmapImage image = PRIVAROUtils.ConvertBitmap(bitmap);
                    // Frozen, so the UI thread may show what this thread made.
                    image.Freeze();
                    update.descriptionImage = image;
                }
            }
            catch (WebException exp)
            {
                HttpWebResponse response = exp.Response as HttpWebResponse;
                if (response == null || response.StatusCode != HttpStatusCode.NotFound)
                {
                    throw;
                }
            }
            return update;
        }

        /// <summary>
        /// Saves the package to update/package.zip and lists its files in package order, folders
        /// left out.
        /// </summary>
        public List<SoftwareUpdateFile> downloadPackage()
        {
            byte[] package = this.restClient.get("update/package");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(packageFile)));
            File.WriteAllBytes(packageFile, package);

            List<SoftwareUpdateFile> files = new List<SoftwareUpdateFile>();
            using (ZipArchive archive = ZipFile.OpenRead(packageFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    if (entry.Name.Length > 0)
                    {
                        files.Add(new SoftwareUpdateFile { name = entry.FullName, size = entry.Length });
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// Writes one file of the package under the current folder, replacing what is there.
        /// </summary>
        public void decompressFile(SoftwareUpdateFile file)
        {
            String target = Path.GetFullPath(file.name);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (ZipArchive archive = ZipFile.OpenRead(packageFile))
            {
                archive.GetEntry(file.name).ExtractToFile(target, true);
            }
        }

        /// <summary>
        /// Writes update.tmp, which tells the starter to start the new loader.
        /// </summary>
        public void completeUpdate()
        {
            File.WriteAllText(updateMarkerFile, String.Empty);
        }
    }
}
