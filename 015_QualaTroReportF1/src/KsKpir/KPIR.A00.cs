/*
 * Sets up a KPIR report run: reads one settings flag, prepares four identically shaped row tables,
 * runs algorithm steps 80 and 90, writes header and footer, then sorts t1 and sets the closing
 * label.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.F1.KsKpir
{
  public partial class KPIR : ReportBase
  {  
    public void A00()
    {
      SqlSetCommand("SELECT koszty_badania_rozwoj is not null from ksiega_ustawienia where sprzedaz_rodzaj is not null limit 1 ", 0);
      SqlOpenQuery(0);
      TBR = ReadSelect(0); 
      // When no settings row matches, TBR is set to false.
      if (!IsSelect)
      { TBR = Tabl(false);}        
      A96();
      // Each table row holds six strings, nine decimal totals, then one string.
      ts = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "");
      tn = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, ""); 
      tps = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, ""); 
      to = Tabl("", "", "", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "");               
      RunAlgor(raportShort, 80);
      RunAlgor(raportShort, 90);
      beg_rap = "Początek raportu";
      kon_rap = "razem narast.";
      wn_b = 0m;
      ma_b = 0m;
      wn_k = 0m;
      ma_k = 0m;
      // selekcja is true only while Header runs.
      selekcja = true;
      Header(raportShort, 91);
      selekcja = false;
      Footer(raportShort, 92);         
      TOrder = Tabl(0);
      TKumul = Tabl(0);              
      // Sorts t1 with empty order and cumulation tables.
      SqlSorti("t1", TOrder, TKumul, 1);   
      kon_rap = "Koniec raportu";     
    }
  }
}
