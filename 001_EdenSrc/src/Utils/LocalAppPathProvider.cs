using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Eden.Src.Utils
{
    /// <summary>
    /// Where Eden runs from and where it keeps its per-user files.
    /// </summary>
    public static class LocalAppPathProvider
    {
        /// <summary>The folder of Eden.exe.</summary>
        public static string GetExecutableDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>The user's local application data folder for Eden, created when missing.</summary>
        public static string GetLocalPath()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Eden");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>The file version of Eden.exe, such as 1.0.0.0.</summary>
        public static string EdenFileVersion
        {
            get
            {
                var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                return string.IsNullOrEmpty(version) ? Assembly.GetExecutingAssembly().GetName().Version.ToString() : version;
            }
        }
    }
}
