using System.IO;
using System.IO.Compression;

namespace Eden.Src.AlgorEngine
{
    /// <summary>Zips a folder into one file and unpacks a zip into a folder.</summary>
    public static class ZipHelper
    {
        /// <summary>An existing zip of that name is replaced.</summary>
        public static void FolderToZip(string folder, string zipFile)
        {
            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }
            ZipFile.CreateFromDirectory(folder, zipFile, CompressionLevel.Optimal, false);
        }

        /// <summary>Files already in the folder are overwritten by those of the zip.</summary>
        public static void ZipToFolder(string zipFile, string folder)
        {
            Directory.CreateDirectory(folder);
            using (var archive = ZipFile.OpenRead(zipFile))
            {
                foreach (var entry in archive.Entries)
                {
                    var target = Path.GetFullPath(Path.Combine(folder, entry.FullName));
                    if (!target.StartsWith(Path.GetFullPath(folder)))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
