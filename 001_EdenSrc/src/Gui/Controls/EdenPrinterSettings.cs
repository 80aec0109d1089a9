using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// The print settings chosen in the report printer's parameters (MyPrinterParam), kept for the
    /// whole session and read when a report is printed or exported: the pages, their order and
    /// collation, the company's logo and paper, extra graphics, the overprint, and the system
    /// print dialog with its printer.
    /// </summary>
    public sealed class EdenPrinterSettings
    {
        private static readonly EdenPrinterSettings instance = new EdenPrinterSettings();

        private EdenPrinterSettings()
        {
            PageRange = PageRange.All;
            PageFrom = 1;
            PageTo = 1;
            PrintDialog = new PrintDialog { UseEXDialog = true, AllowSomePages = true };
        }

        public static EdenPrinterSettings GetInstance => instance;

        public PageRange PageRange { get; set; }
        public int PageFrom { get; set; }
        public int PageTo { get; set; }
        public bool ReversePageOrder { get; set; }
        public bool Collate { get; set; }
        public bool CompanyLogo { get; set; }
        public bool CompanyPaper { get; set; }
        public bool AdditinalGraphics { get; set; }
        public string OverPrint { get; set; } = string.Empty;
        public PrintDialog PrintDialog { get; private set; }
    }
}
