/*
 * Disposable spreadsheet generator with three Generate overloads, a SelectNeeded event, and
 * save-dialog and open-after-save switches.
 */
using System;

namespace QualaTro.Algor.Utils
{
  public interface ISpreadsheetGenerator : IDisposable
  {
    void Generate(string fileName, long raportId);
    void Generate(int lp);
    void Generate(string name);
    event Action<SpreadsheetSelectArgs> SelectNeeded;
    bool OpenAfterSave { get; set; }
    bool ShowSaveDialog { get; set; }
  }
}
