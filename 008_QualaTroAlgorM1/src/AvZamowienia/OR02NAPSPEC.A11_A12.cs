/*
 * A11 stores the current "id" in both Rpoz and Rpoz_g, and A12 later uses Rpoz[0] as its key. A12
 * removes that key from "Rpoz" and "Rpoz_g" and recomputes the "Rzam" and "Rzam_g" sums. It then
 * moves to position 0, rebuilds the tables and refreshes the grid and counters, so A12 depends on
 * Rpoz already being set.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    using System.Windows.Forms;
    
    public partial class OR02NAPSPEC : AlgorBase
    {
        public void A11()
                  {
                                                                    Rpoz = ReadField("id");
                    Rpoz_g = ReadField("id");
                  }
        
        public void A12()
                  {
                                    DTVRemove("Rpoz", Rpoz[0].ToString());
                    DTVRemove("Rpoz_g", Rpoz[0].ToString());
                    DTVSum("Rpoz", "Rzam", "zamowienie");
                    DTVSum("Rpoz_g", "Rzam_g", "zamowienie_g");
                    iRec = PosCP(0);
                    // A negative iRec is handled by loading Tpoz and Tpoz_g with the key "-1".
                    if (iRec > -1)
                    {
                        // Rpoz is read again here so it holds the id at the new position.
                        Rpoz = ReadField("id");
                        Tpoz = DTVTabl("Rpoz", Rpoz[0].ToString());
                        Tpoz_g = DTVTabl("Rpoz_g", Rpoz[0].ToString());
                    }
                    else
                    {
                        Tpoz = DTVTabl("Rpoz", "-1");
                        Tpoz_g = DTVTabl("Rpoz_g", "-1");
                    }
                    Tzam = DTVTabl("Rzam", "zamowienie");
                    Tzam_g = DTVTabl("Rzam_g", "zamowienie_g");
                    // A40 runs only when Tpoz has at least one entry.
                    if (TablCount(Tpoz) > 0)
                    {
                        A40();
                    }
                    GridRefresh("OR02NAPSPEC");
                    RefreshCounters("OR02NAP");
                    RefreshCounters("OR02NAPSPEC");
                  }
        
    }
}
