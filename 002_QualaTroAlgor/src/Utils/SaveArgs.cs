namespace QualaTro.Algor.Utils
{
    /// <summary>
    /// Passed to IPrinter.BeforeSaved before the printer saves its output.
    /// </summary>
    public class SaveArgs
    {
    }
}
