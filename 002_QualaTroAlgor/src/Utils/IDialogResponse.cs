using System.Collections.Generic;


namespace QualaTro.Algor.Utils
{
  /// <summary>
  /// Rezultat dialogu dla Druka.
  /// </summary>
  public interface IDialogResponse
  {
    bool Canceled { get; set; }
    /// <summary>
    /// Values hold one entry per dialog control; check Canceled before reading them.
    /// </summary>
    IList<object> Values { get; set; }
  }
}
