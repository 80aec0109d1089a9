/*
 * Builds and prints a "Zestawienie dotacji" report. A00 applies defaults to the options, adjusts
 * layout by the druk flag, runs the report's algorithm with selekcja raised, registers the header
 * and footer, sorts the data and prints the OGOLEM and ST3 groups. A91 sets the page title and two
 * column-heading rows, and A92 is empty.
 */
using System;
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
  public partial class ZESTDOTACJI : ReportBase
  {
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Zestawienie dotacji";
      raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = "";
      raport_selekcja = true;
      // The druk flag chooses which heading algorithm runs, NAGLOWEK1 when printing and NAGLOWEK0
      // otherwise.
      if (Convert.ToBoolean(druk == false))
      {
        RunAlgor("NAGLOWEK0", 0);
      }
      else
      {
        RunAlgor("NAGLOWEK1", 0);
      }
      // Together with p02 this makes a two-line column heading, with each p02 entry continuing the
      // label above it, such as "Numer" over "inwentarzowy".
      DruP("p01", "Lp", "Numer\t\t",     "Nazwa",           "Osoba         ", "Miejsce    ", "Dział", "KŚT", "S", "Stawka", "Źródło", "Wartość", "Umorzenie", "Umorzenie", "Wartość");
      DruP("p02", "    ", "inwentarzowy", "             ",   "             ",   "           ", "     ", "   ", "W", "      ", "fin.  ", "brutto", "narastające", "miesięczne", "Netto");
    }

    public void A92()
    {
    }

    public void A00()
    {
      // Coalesce replaces unset option flags with false.
      kont_kosz = Coalesce(kont_kosz, false);
      nazwa_long = Coalesce(nazwa_long, false);
      charak_long = Coalesce(charak_long, false);
      n_strona = Coalesce(n_strona, false);
      kumulacja = IsEmpty(kumulacja) ? "" : kumulacja;
      druk = IsEmpty(druk) ? false : druk;
      if (Convert.ToBoolean(druk == false))
      {
        ColumnHide("p", 3);
        ColumnHide("p", 4);
        ColumnHide("p", 5);
      }
      else
      {
        Orientacja(1);
      }
      lp = 1;
      lp1 = 0;
      A90();
      // selekcja stays true only for this single algorithm run.
      selekcja = true;
      RunAlgor("ZESTDOTACJI", 91);
      selekcja = false;
      Header("ZESTDOTACJI", 91);
      Footer("ZESTDOTACJI", 92);
      TOrder = Tabl(18);
      SqlSorti("t1", TOrder, TKumul);
      LineMove(1, "p04");
      // tm is rebuilt before each DTVDru, so OGOLEM and ST3 print with different layouts.
      tm = Tabl(-1, -1, 2, -1, -1, -1, -1, -1, -1, 
        -1, 3, 4, 5, 6);
      DTVDru("OGOLEM", "p04", "tm");
      DTVRemove("OGOLEM");
      tm = Tabl(-1, -1, -1, -1, -1, -1, -1, -1, 
        -1, -1, 2, 3, 4, 5);
      DTVDru("ST3", "p04", "tm");
    }
  }
}
