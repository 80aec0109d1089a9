namespace QualaTro.Algor.Utils
{
    /// <summary>
    /// Options for exporting a document to PDF.
    /// </summary>
    public class PdfExportArgs
    {
        public string Password { get; set; }

        public bool OnlyOriginal { get; set; }

        /// <summary>
        /// Full name with with path
        /// </summary>
        public string PathName { get; set; } = string.Empty;

        public bool OpenAfterSaved { get; set; }
    }
}
