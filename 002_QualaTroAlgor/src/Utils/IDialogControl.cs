/*
 * Contract for one control on a dialog form: prompt, default value, a Select string, position and
 * size.
 */
using System.Drawing;


namespace QualaTro.Algor.Utils  
{
  /// <summary>
  /// Control dialogowej formatki (DialogForm).
  /// </summary>
  public interface IDialogControl
  {
    string Prompt { get; set; }
    object DefaultValue { get; set; }
    string Select { get; set; }
    Point Location { get; set; }
    Size Size { get; set; }
  }
}
