using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Eden.Src.Utils
{
    /// <summary>
    /// Fetches the firm's update (eden.msi and its version) into updates\ beside Eden.exe; Program
    /// installs it at exit when the fetched version is newer. The update server is a setting
    /// (UpdateAddress).
    /// </summary>
    public class WebUpdater
    {
        /// <summary>The update server; {0} is the firm's id.</summary>
        public static string UpdateAddress => string.IsNullOrEmpty(Program.EdenConfig?.UpdateUri) ? "http://127.0.0.1:8095/eden/{0}/" : Program.EdenConfig.UpdateUri;

        private readonly string idFirm;
        private readonly bool asynchronous;

        public WebUpdater(string idFirm, bool asynchronous)
        {
            this.idFirm = idFirm;
            this.asynchronous = asynchronous;
        }

        private static string UpdatesDirectory => Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "updates");

        /// <summary>The package while it downloads; without ".download" once complete.</summary>
        public static string GetDownloadFileName() => Path.Combine(UpdatesDirectory, "eden.msi.download");

        /// <summary>The version of the downloaded package, as text.</summary>
        public static string GetVersionFileName() => Path.Combine(UpdatesDirectory, "eden.version");

        public void Run()
        {
            if (asynchronous)
            {
                new Thread(Download) { IsBackground = true }.Start();
            }
            else
            {
                Download();
            }
        }

        private void Download()
        {
            try
            {
                Directory.CreateDirectory(UpdatesDirectory);
                var address = string.Format(UpdateAddress, idFirm);
                using (var client = new WebClient())
                {
                    var version = client.DownloadString(address + "eden.version").Trim();
                    var current = new Version(LocalAppPathProvider.EdenFileVersion);
                    if (new Version(version) <= current)
                    {
                        return;
                    }

                    var download = GetDownloadFileName();
                    client.DownloadFile(address + "eden.msi", download);
                    var msi = download.Replace(".download", string.Empty);
                    if (File.Exists(msi)) File.Delete(msi);
                    File.Move(download, msi);
                    File.WriteAllText(GetVersionFileName(), version);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
        }
    }
}
