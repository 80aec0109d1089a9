/*
 * A dialog form keeps its controls in a list; Open shows it and returns an IDialogResponse
 * carrying a Canceled flag and values.
 */
using System.Collections.Generic;
using System.Drawing;


namespace QualaTro.Algor.Utils
{
  /// <summary>
  /// Formatka dialogowa Drag'a do raportów.
  /// </summary>
  public interface IDialogForm
  {
    Point Location { get; set; }
    Size Size { get; set; }
    IList<IDialogControl> DialogControls { get; }

    IDialogResponse Open();
    bool OkCancel { get; set; }
    bool UseDefaultPosition { get; set; }
  }
}
