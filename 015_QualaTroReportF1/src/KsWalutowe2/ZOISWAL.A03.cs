/*
 * Walks the WAL table by row index, passing each WAL row and the WALP row at the same index to
 * DruY with p01 and p02, then ends the pair with p03; afterwards emits p04, the PLN output and
 * another p04, and removes all three tables.
 */
using System.Windows.Forms;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL: QualaTro.Algor.ReportBase
    {
      public void A03()
      {
        r = DTVCount("WAL");
        // ws runs from 1 to r inclusive, so row indexes are 1-based; with no WAL rows only the
        // closing steps run.
        for (int ws=1; ws <= r;ws++)
        {
              KeyV = DTVReadKeyV("WAL", ws);
               t = DTVTabl("WAL", KeyV);
                   il_linii = DruY("p01", t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10],t[11],t[12]);
               wn = t[11]; ma = t[12];
               px = "P01"; A10(); 
               // WALP is read with the same ws, so its rows pair with WAL rows by position.
               KeyV = DTVReadKeyV("WALP", ws); 
               t = DTVTabl("WALP", KeyV);
                   il_linii = DruY("p02", t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10],t[11],t[12]);
               wn = t[11]; ma = t[12];px = "P02"; A10(); 
           DruP("p03","","","","","","","","","","","","");
        }
                DruP("p04","","","","","","","","","","","","");
                DTVDru("PLN","p02","tp");
                wn = DTVRead("PLN", "PLN", 11); ma = DTVRead("PLN", "PLN", 12);
                px = "P02"; A10();
                                   // Removal comes after every read of these tables.
                                   DTVRemove("WAL");
                                   DTVRemove("WALP");
                                   DTVRemove("PLN");
                DruP("p04","","","","","","","","","","","","");
      }
    }
}
