using System;
using System.IO;

namespace Eden.Src.Utils
{
    /// <summary>Appends exceptions to eden.log in the user's local Eden folder.</summary>
    public static class LogHelper
    {
        private static readonly object sync = new object();

        public static void LogException(Exception ex)
        {
            if (ex == null) return;
            try
            {
                lock (sync)
                {
                    File.AppendAllText(Path.Combine(LocalAppPathProvider.GetLocalPath(), "eden.log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{2}", DateTime.Now, ex, Environment.NewLine));
                }
            }
            catch (Exception)
            {
                // Logging must never take the program down.
            }
        }
    }
}
