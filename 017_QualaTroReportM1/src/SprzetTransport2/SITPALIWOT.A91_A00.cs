/*
 * Sets up and prints a fuel-refuelling summary report. A91 sets the page and selection flags,
 * derives the two period captions from the month/year pairs, runs the NAGLOWEK0 algorithm and
 * prints two caption rows. Each row holds twelve column texts. A00 defaults the order, runs
 * algorithm 90 and header 91, hides two columns, sorts, and prints a RAZEM total row. It then
 * prints two groups of fuel totals, RODZPALALL1 and RODZPALALL2, through the tp position map.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
  public partial class SITPALIWOT : ReportBase
  {
    public void A91()
    {
      this.raport_strona = (object) true;
      this.raport_move = (object) true;
      this.raport_nazwa = (object) "Zestawienie tankowanego paliwa";
      this.raport_nazwa_rm1 = (object) this.MiesiacRok((object) this.mcKala, (object) this.rokKala);
      this.raport_nazwa_rm2 = (object) this.MiesiacRok((object) this.mcKalb, (object) this.rokKalb);
      this.raport_selekcja = (object) true;
      this.RunAlgor("NAGLOWEK0", 0);
      this.DruP("p21", "Gr", "Dział", "Nr", "Dz", "   Nr   ", "Nr boczny - marka", "Nr prac.", "Nazwisko imię", "Rodz", "Ilość ", "Rodz  ", "Ilość   ");
      this.DruP("p22", "  ", "     ", "  ", "  ", "rejestr.", "                 ", "        ", "             ", "pal.", "tanko.", "pal. 2", "tanko. 2");
    }
    public void A00()
    {
      this.order = (object) this.Coalesce((object) this.order, (object) "1");
      this.selekcja = (object) true;
      this.RunAlgor(this.raportShort, 90);
      this.Header(this.raportShort, 91);
      this.ColumnHide("p04", "Nr rejestr.");
      this.ColumnHide("p06", "Nr prac");
      this.SqlSorti("t", (object) this.TOrder, (object) this.TKumul);
      this.DruP("p02", "RAZEM:", "", "", "", "", "", "", "", "", "", "");
      this.LineMove(-1, "p02");
      // Of the twelve tp entries, only the ninth and tenth hold 1 and 2, the "Rodz pal." and
      // "Ilość tanko." columns of p21; the rest are -1.
      this.tp = (object) Tabl((object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) 1, (object) 2, (object) -1, (object) -1);
      this.DTVDru("RODZPALALL1", "p02", "tp");
      // Here 1 and 2 sit in the eleventh and twelfth entries, the second fuel-kind and quantity
      // columns.
      this.tp = (object) Tabl((object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) -1, (object) 1, (object) 2);
      this.DTVDru("RODZPALALL2", "p02", "tp");
    }
  }
}
