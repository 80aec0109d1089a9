/*
 * Printer contract: selection table rows, a before-save event and automatic PDF export.
 */
using System.Collections.Generic;

namespace QualaTro.Algor.Utils
{
  public interface IPrinter
  {
    List<List<object>> TabelkaSelekcji { get; }
    event System.Action<SaveArgs> BeforeSaved;
    void cmdPdfWriteAuto(PdfExportArgs args);
  }
}
