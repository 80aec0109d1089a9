/*
 * Prints the report's closing block: a totals row, the package count in Polish and English, and a
 * receipt and signature area only when podpisy equals 6.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.M1.KratyWysylki
{
   public partial class BPRR06KSPECDRUK3R : ReportBase
   {
      public void A02()
      {
         DruP("p02", "", "", "SUMA / TOTAL", t2[2], t2[3], t2[3] + t2[4]);

         LineMin(2, "p01"); 
         DruP("p01", "", "Ilość paczek: " + lp, "","","","");
          DruP("p01", "", "Quantity of packages: " + lp, "","","","");

         if (podpisy == 6)
         {
            y = GetPosY();

            // The signature block draws down to y + 38, so below position 250 it starts a new page
            // and rereads the position.
            if (y > 250)
            {
               NowaStrona();
               y = GetPosY();
            }


            y += 20;

            Draw("STR", "Odebrał / Received: ..................................", "Verdana", 8, 0, 0, 0, 0, 10, y, 0);
            Draw("STR", "Dnia / Date: .............................", "Verdana", 8, 0, 0, 0, 0, 90, y, 0);

            // t[12] is printed in 9-point beside the date label, 2 units above the labels' line.
            Draw("STR", t[12], "Verdana", 9, 0, 0, 0, 0, 115, y - 2, 0);

            y += 10;

            Draw("STR", "..................................","Verdana",8,0,0,0,0,40,y,0);

            Draw("STR", "Podpis / Signature", "Verdana", 8, 0, 0, 0, 0, 45, y + 4, 0);

            Draw("STR", "..........................................","Verdana",8,0,0,0,0,145,y,0);

            // The label's English line is drawn 4 units lower, at y + 8.
            Draw("STR", "Sporządził / Zatwierdził", "Verdana", 8, 0, 0, 0, 0, 150, y + 4, 0);

            Draw("STR", "Made by / Write out", "Verdana", 8, 0, 0, 0, 0, 152, y + 8, 0);

         }
      }
   }
}
