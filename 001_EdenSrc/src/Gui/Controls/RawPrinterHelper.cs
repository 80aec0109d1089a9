/*
 * Off Windows NT the file goes to lpr with the raw option, and lpr's exit code decides the result.
 * On Windows the whole file is read into memory and pushed through the spooler as one RAW document
 * with one page. The spooler calls run in a fixed order: open the printer, start the document,
 * start the page, write, end the page, end the document, close. Once the printer is open, its
 * handle is closed in finally on every path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Sends a file as it is (raw printer commands, MyPrinter.cmdTxtWrite) to a printer: through the
    /// Windows spooler (winspool), elsewhere through lpr.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// Sequential Unicode layout matches the level-1 document info that StartDocPrinter reads.
        /// pOutputFile is left null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFO di);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        /// <summary>Prints the bytes of fileName on printerName; true when all were sent.</summary>
        public static bool SendFileToPrinter(string printerName, string fileName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // UseShellExecute is false so lpr is started directly. The quotes keep a name with
                // spaces in one argument.
                using (var p = Process.Start(new ProcessStartInfo("lpr", "-o raw -P \"" + printerName + "\" \"" + fileName + "\"") { UseShellExecute = false }))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            byte[] bytes = File.ReadAllBytes(fileName);
            // A failed open returns before the try, so ClosePrinter never gets a handle that was
            // not opened.
            if (!OpenPrinter(printerName.Normalize(), out IntPtr h, IntPtr.Zero)) return false;
            try
            {
                // RAW makes the spooler pass the bytes on without rendering them. A return here
                // still runs finally.
                if (!StartDocPrinter(h, 1, new DOCINFO { pDocName = Path.GetFileName(fileName), pDataType = "RAW" })) return false;
                // Short-circuiting skips the write if the page cannot start. A partial write
                // counts as failure: 1000 bytes with 800 written gives false.
                bool ok = StartPagePrinter(h) && WritePrinter(h, bytes, bytes.Length, out int written) && written == bytes.Length;
                // The page and the document are ended even when ok is false, so the spooler job is
                // still closed.
                EndPagePrinter(h);
                EndDocPrinter(h);
                return ok;
            }
            finally
            {
                ClosePrinter(h);
            }
        }
    }
}
