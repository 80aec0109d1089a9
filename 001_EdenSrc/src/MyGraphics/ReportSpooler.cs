/*
 * Serializable holder for a spooled report: pages keyed by number, each with a list of strings,
 * plus per-report row heights and column positions, named streams and object lists, and hidden
 * columns. OriginalPageNumber is kept within the number of spooled pages.
 */
namespace Eden.Src.MyGraphics
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Eden.Src.Algors;

    [Serializable]
    public class ReportSpooler
    {
        public Dictionary<string, Report> FormatReports;

        public int OriginalPageNumber
        {
            get
            {
                // -1 means never set and reads as the page count. A set value is also capped by
                // the count, so 10 with 6 spooled pages reads as 6.
                return originalPageNumber != -1 ? Math.Min(originalPageNumber, Spooler.Count) : Spooler.Count;
            }
            set
            {
                // Values outside 0 to Spooler.Count are silently ignored.
                if (0 <= value && value <= Spooler.Count) {
                    originalPageNumber = value;
                }
            }
        }

        public Dictionary<string, Dictionary<string, float>> RowsHeightReports =
            new Dictionary<string, Dictionary<string, float>>();

        public Dictionary<string, Dictionary<string, float>> ColumnsLeftReports =
            new Dictionary<string, Dictionary<string, float>>();

        public Dictionary<int, List<string>> Spooler = new Dictionary<int, List<string>>();

        public Dictionary<string, MemoryStream> SpoolStream = new Dictionary<string, MemoryStream>();

        public Dictionary<string, List<object>> SpoolListaObject = new Dictionary<string, List<object>>();

        public List<string> SpoolColumnHide = new List<string>();

        public List<List<int>> SpoolPart = new List<List<int>>();

        public List<string> SpoolFormatHF = new List<string>();

        private int originalPageNumber = -1;
    }
}
