/*
 * The report prints a notice of termination of an employment contract. A00 fills datap with
 * today's date when it is empty, resets lp, runs this report's algorithm 90 and header 91, then
 * builds two tables and passes them to SqlSorti. A91 defaults pieczec and tytul to true when they
 * are empty and copies datap into raport_wydruk. It then runs the NAGLOWEKKADR header in the
 * variant pieczec selects, draws the centred title and moves the line position.
 */
using Microsoft.Win32;
using System.Dynamic;
using System.Drawing.Imaging;
using QualaTro;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrWypowiedzenia
{
  // Rozwiązanie umowy o pracę za wypowiedzeniem
  public partial class ROZUMZAST : ReportBase
  {
      // ------------------------ ROZUMZAST

      // [Opis]      
      // pierwszy NAGLOWEKKADR z tytułem

      // ------------------------ ROZUMZAST

      public void A91()                                            // 01. 
      {
          // An empty pieczec becomes true, so header variant 0 is the default and only an explicit
          // false selects variant 1.
          if (IsEmpty(pieczec))                                    // 02. 
          {                                                        // 03. 
              pieczec = true;                                      // 04. 
          }                                                        // 05. 

          // raport_wydruk takes datap as it stands when A91 runs, and A00 fills datap when it is
          // empty.
          raport_wydruk = datap;                                   // 06. 

          if (pieczec)                                             // 07.   LOGIKA
          {                                                        // 08. 
              RunAlgor("NAGLOWEKKADR", 0);                         // 09. 

          }                                                        // 10. 
          else                                                     // 11. 
          {                                                        // 12. 
              RunAlgor("NAGLOWEKKADR", 1);                         // 13. 
          }                                                        // 14. 

          // As with pieczec, an empty tytul becomes true, so the title is drawn unless it is set
          // to false.
          if (IsEmpty(tytul))                                      // 15. 
          {                                                        // 16. 
              tytul = true;                                        // 17. 
          }                                                        // 18. 
                                                                   // 19. 
          if (tytul)                                               // 20. 
          {
              opis = "Rozwiązanie umowy o pracę za wypowiedzeniem"; // 21. 
              // Centres the title on 105: a measured width of 60 gives 105 - 30 = 75, so the text
              // spans 75 to 135.
              x = (105.0 - ToInt(LengthText(opis, "Verdana", 12, 1) / 2.0)); // 22. 

              Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 35, 0); // 23. 
          }                                                        // 24. 

          // Moves by 35, the same value used as the title's vertical position.
          LineMove(1, 35);
      }


      public void A00()                                            // 25. 
      {
          // Without a date, datap falls back to the current date.
          if (IsEmpty(datap))                                      // 26.     LOGIKA
          {                                                        // 27. 
              datap = DataNowD();                                  // 28. 
          }                                                        // 29.


          // lp is reset to 0 before the report algorithm runs.
          lp = 0;                                                  // 30. 
          RunAlgor(raportShort, 90);                               // 31. 
          Header(raportShort, 91);                                 // 32. 




          // Both tables must exist before SqlSorti, which takes TOrder and TKumul together.
          TOrder = Tabl(9);                                        // 33. 
          TKumul = Tabl(130);                                      // 34. 

                                                                   // 35. 

          SqlSorti("t", TOrder, TKumul);                           // 36. 


      }
  }
}
