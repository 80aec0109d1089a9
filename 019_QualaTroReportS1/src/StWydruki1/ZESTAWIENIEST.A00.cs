/*
 * Fills unset option flags with defaults, then picks which columns p03–p14 are set up based on the
 * druk flag. It resets the counters and runs A90 and algorithm step 91 with selekcja raised only
 * around that step. It then sets the header and footer and sorts t1. Last, it prints the OGOLEM
 * and ST3 blocks and an "Ogółem" total line.
 */
using QualaTro.Algor;
using System.Data.Common;
namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTAWIENIEST : ReportBase
    {
        public void A00()
        {
            kont_kosz = Coalesce(kont_kosz, false);
            nazwa_long = Coalesce(nazwa_long, false);
            nazwa_long_xls = Coalesce(nazwa_long_xls, false);
            n_strona = Coalesce(n_strona, false);
            druk_grunty = Coalesce(druk_grunty, false);
            // druk and the later flags are checked with IsEmpty instead of Coalesce, and kumulacja
            // falls back to an empty string, not false.
            druk = IsEmpty(druk) ? false : druk;
            druk_kods = IsEmpty(druk_kods) ? false : druk_kods;
            kumulacja = IsEmpty(kumulacja) ? "" : kumulacja;
            umrok = IsEmpty(umrok) ? false : umrok;
            
             ColumnHide("p06", "KŚT", true);
             ColumnHide("p07", "S / N", true);
             ColumnHide("p08", "Stawka", true);
             ColumnHide("p09", "Data nabycia", true);
             ColumnHide("p10", "Data przyjęcia", false);
             ColumnHide("p13", "Umorzenie", true);
             ColumnHide("p14", "Zmiany amortyzacji", false);

            // With druk false, indices 3–5 of prefix "p" are passed to ColumnHide; otherwise
            // p03–p05 get labels and Orientacja(1) is called.
            if (druk == false)
            {
                ColumnHide("p", 3);
                ColumnHide("p", 4);
                ColumnHide("p", 5);
            }
            else
            {
                ColumnHide("p03", "Osoba", true);
                ColumnHide("p04", "Miejsce", true);
                ColumnHide("p05", "Dział", true);
                Orientacja(1);
            }
            lp = 1;
            lpall = 0;
            lp1 = 0;
            A90();
            // selekcja is true only while RunAlgor step 91 runs and is cleared right after it.
            selekcja = true ;
            RunAlgor("ZESTAWIENIEST", 91);
            selekcja = false ;
            Header("ZESTAWIENIEST", 91);
            Footer("ZESTAWIENIEST", 92);
            TOrder = Tabl(18);
            SqlSorti("t1", TOrder, TKumul);
            LineMove(1, "p04");
            tm= Tabl(-1, -1, 2, -1, -1, -1, -1, -1, 8, -1, -1, 3, 4, 5, 6, 7);
            DTVDru("OGOLEM", "p04", "tm");
            DTVRemove("OGOLEM");
            // This second tm map sets its first eleven entries to -1, unlike the map used for
            // OGOLEM.
            tm = Tabl(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6);
            DTVDru("ST3", "p04", "tm");
            // Reverses the earlier LineMove(1, "p04") before the total line is printed.
            LineMove(-1, "p04");
            // lpall goes in as text in the tenth field.
            DruP("p04", "Ogółem", "", "", "", "", "", "", "",lpall.ToString(), "", "", "", 0, 0, 0, 0, 0);
        }
    }
}
