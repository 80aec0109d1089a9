/*
 * A00 defaults the print date, resets lp, runs step 90 and header 91 for raportShort, then sorts
 * table "t"; A91 prints the personnel header and an optional centred title.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
   public partial class ROZCHOR53: ReportBase
   {

      public void A91()
      {
         if (IsEmpty(pieczec))
         {
            pieczec = true;
         }
         raport_wydruk = datap;
         // An unset stamp flag counts as on, so the header algorithm gets 0 with a stamp and 1
         // without.
         if (pieczec)
         {
            RunAlgor("NAGLOWEKKADR", 0);
         }
         else
         {
            RunAlgor("NAGLOWEKKADR", 1);
         }
         if (IsEmpty(tytul))
         {
            tytul = true;
         }
         if (tytul)
         {
            opis = "Rozwiązanie umowy o pracę bez wypowiedzenia";
            // Centres the title on 105: a text width of 80 gives x = 105 - 40 = 65.
            x = ((105.0) - (ToInt((LengthText(opis, "Verdana", 12, 1)) / (2.0))));
            Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 35, 0);
         }
         LineMove(1, 35);
      }
   	
      public void A00()
      {
         if (IsEmpty(datap))
         {
            datap = DataNowD();
         }
         lp = 0;
         RunAlgor(raportShort, 90);
         Header(raportShort, 91);
         TOrder = Tabl(9);
         TKumul = Tabl(130);
         SqlSorti("t", TOrder, TKumul);
      }
   }
}
