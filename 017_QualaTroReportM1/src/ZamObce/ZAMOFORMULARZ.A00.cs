/*
 * Builds the ZAMOFORMULARZ report: it picks the key field from the calling panel, runs algorithm
 * 90 and header 91, then prints a total line and a signature block twice.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamObce
{
   public partial class ZAMOFORMULARZ : ReportBase
   {
      public void A00()
      {
     panelName = PanelName();
     // Panels OR02NAPSPEC2 and PRO01Z read id_mg_zam_obce; any other panel reads id.
     if ( panelName == "OR02NAPSPEC2" )
       { TGr = (object[])ReadField(new string[] { "id_mg_zam_obce"});}
     else { if ( panelName == "PRO01Z" )
       { TGr = (object[])ReadField(new string[] { "id_mg_zam_obce"});}
     else { TGr = (object[])ReadField(new string[] { "id"});}}
     raport = "ZAMOFORMULARZ";
     RunAlgor(raport, 90);
     Header(raport, 91);
     // Totals are reset here before the loop prints wartosc.
     ilosc = 0;
     wartosc = 0;
     TOrder = Tabl(new object[]{0});
     TKumul = Tabl(new object[]{0});
     SqlSorti("t",TOrder,TKumul);
     // The body runs twice, with i set to 0 and then 1 before AutoMin.
     for ( int ac=0; ac < 2; ac ++)
       { i=ac;
     AutoMin(i);
     DruP("p02","","","","","","Razem",wartosc);
     LineMove(4,"m02");
     DruP("m02","",TZam[14],"","",TZam[15],"","");
     DruP("m02","","......................................","","","......................................","","");
     DruP("m02","","Osoba potwierdzająca","","","Osoba przyjmująca","","");}
     // Dot formatting for p01 and p02 is set only after both passes.
     FormatDot("p01",4,-2);
     FormatDot("p02",4,-2);}
   }
}
