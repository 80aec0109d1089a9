namespace QualaTro.Algor.Utils
{
    /// <summary>
    /// Passed to IPrinter.BeforeSaved before the printer saves its output: a handler may set the
    /// folder and the file name that the save dialog starts with.
    /// </summary>
    public class SaveArgs
    {
        public string InitialDirectory { get; set; }

        public string FileName { get; set; }
    }
}
