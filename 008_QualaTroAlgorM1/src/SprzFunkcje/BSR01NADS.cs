/*
 * Opens panel SR01NADS only when the master record has a non-empty id, and otherwise shows a
 * message box instead.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje {
public class BSR01NADS : AlgorBase {
  public void A00() {
    T = ReadFieldMaster ("id");
    if (!(IsEmpty(T[0]))) {{
        ShowPanel("SR01NADS", "");
      }}
    else {{
        ShowM ("Brak rekordu faktury.", "Komunikat", 0, 2);
      }}
  }
}
}
