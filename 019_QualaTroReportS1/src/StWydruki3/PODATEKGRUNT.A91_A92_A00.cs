/*
 * Builds a property tax report: A91 sets the title to month and year, runs NAGLOWEK0 and prints
 * two column-header rows. A00 resets counters, calls A90, runs algorithm 91, gives 91 and 92 to
 * Header and Footer, then sorts t1.
 */
using System.Drawing.Drawing2D;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using QualaTro.Report.S1;
using System.Xml.XPath;
namespace QualaTro.Report.S1.StWydruki3
{
  ///<summary>Podatek
  ///</summary>
  public partial class PODATEKGRUNT : ReportBase
  {
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Podatek od nieruchomości";
      raport_nazwa_rm1 = this.MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = "";
      
      raport_selekcja = true;
      RunAlgor("NAGLOWEK0", 0);
      
      DruP("p01", "Lp", "Numer\t   ", "Nazwa", "KŚT", "S", "Stawka", "Data   ", 
        "Podstawa          ", "Stawka", "Podatek", "Rata");
      // Second header row continues each first-row column.
      DruP("p02", "  ", "inwentarzowy", "     ", "   ", "W", "      ", "nabycia", 
        "naliczenia podatku", "      ", "       ", "    ");
    }

    public void A92()
    {
    }

    public void A00()
    {
      ColumnHide("p", 6);
      lp = 0; lp1 = 0;
      A90();
      selekcja = true;
      // Selection stays on only while algorithm 91 runs.
      RunAlgor("PODATEKGRUNT", 91);
      selekcja = false;
      Header("PODATEKGRUNT", 91);
      Footer("PODATEKGRUNT", 92);
      // An empty syntet becomes false.
      syntet = IsEmpty(syntet) ? false : syntet;
      TOrder = Tabl(11); TKumul = Tabl(8, 0);
      SqlSorti("t1", TOrder, TKumul);
    }
  }
}
