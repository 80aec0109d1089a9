using QualaTro.Algor;

// Dział: PL 
// Kategoria: SZKOLENIA
// Tytuł: Strefa jednokolumnowa # Strefa 1-kolumnowa
// Nazwa-PL: MGSTREFAS1K 


namespace QualaTro.Report.M1.MgStrefa
{  
   public partial class MGSTREFAS1K: ReportBase
   {
      public void A00() 
      {
         selekcja = false;
         RunAlgor(raportShort, 90); // INTRO
         Header(raportShort, 91);    // Header Urządzenia

         // lp and t2 are reset before sorting so the total line starts from zero.
         lp = 0;
         param=true;
         t2 = SqlZerujT( t2);

         TOrder = Tabl(0);
         // Both tables are empty, so SqlSorti sorts and accumulates with no grouping keys.
         TKumul = Tabl(0);
          
         SqlSorti("t", TOrder, TKumul); 

         if(param)
         {
            // The grand-total line prints only while param is still true, and it shows t2[4] and
            // t2[5] as the two summed values.
            DruP("p02", "", "OGÓŁEM", "", "", t2[4], t2[5]);
         }
      } // A00
   } // class MGSTREFAS1K
} // namespace QualaTro.Report.M1.MgStrefa
