using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
   public partial class BTI02RAP:ReportBase
   {
      public void A02()
      {
         if((idfirm=="XXX")&&((lporz_max!=lpp)))
         {
            // The message names the sheet from Dane[0].
            ShowM("Ilość pozycji jest inna niż liczba porządkowa - Użyj funkcji Renumeracja na arkuszu nr"+Dane[0],"Komunikat",0,2);
         }
         // lpp counts the items of one sheet: the next sheet counts from zero, warned or not.
         lpp=0;
         // Runs algorithm 92 only after the counters are checked, then resets page, position and
         // summary state.
         p3=0;RunAlgor(raport,92); p02= 1 ;  lpa0 = 0;lps0 = 0;p1=0;p2=36;ns=true;_nrstrony=0;  
      } 
   }
}
