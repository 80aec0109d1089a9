/*
 * A11 stores the "id" field in both Rpoz and Rpoz_g, and A12 later uses Rpoz[0] as the key for the
 * "Rpoz" and "Rpoz_g" calls, then rebuilds the order tables and refreshes the grid.
 */
using QualaTro.Algor;
using QualaTro.Algor.M1;
using QualaTro.Algor.Utils;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
	public partial class OR02NAPSPEC2 : AlgorBase
	{
    //kopia
    public void A11()
    {
      Rpoz = ReadField("id");
      Rpoz_g = ReadField("id");
    }

    // kopiowanie do tabeli
    public void A12()
    {
      DTVRemove("Rpoz", ToString(Rpoz[0]));
      DTVRemove("Rpoz_g", ToString(Rpoz[0]));
      DTVSum("Rpoz", "Rzam", "zamowienie");
      DTVSum("Rpoz_g", "Rzam_g", "zamowienie_g");
      iRec = PosCP(0);
      if (iRec > -1)
      {
        Rpoz = ReadField("id");
        Tpoz = DTVTabl("Rpoz", ToString(Rpoz[0]));
        Tpoz_g = DTVTabl("Rpoz_g", ToString(Rpoz[0]));
      }
      else
      {
        // With iRec below zero there is no current row, so "-1" is passed as the key.
        Tpoz = DTVTabl("Rpoz", "-1");
        Tpoz_g = DTVTabl("Rpoz_g", "-1");
      }
      Tzam = DTVTabl("Rzam", "zamowienie");
      Tzam_g = DTVTabl("Rzam_g", "zamowienie_g");
      // A40 runs only after all four tables are reassigned.
      A40();

      // odswiezenie grida
      GridRefresh("OR02NAPSPEC2");
      RefreshCounters("OR02NAPSPEC2");
    }
	}
}
