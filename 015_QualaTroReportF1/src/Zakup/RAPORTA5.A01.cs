/*
 * Draws one page of text from the string array t at fixed positions through Draw, and draws
 * nothing when t[5] is "c". The flag b links calls: a completed page sets it, so the next call
 * first runs DruP("p01") and clears it.
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
public partial class RAPORTA5 : ReportBase
   {




     public void A01()


       {



           // b stays true only after a page was drawn, so DruP("p01") runs between consecutive
           // pages.
           if (b==true)

               {






                   if (t[5]!="c")


                       {



               DruP("p01");


               b = false;
                       }

         }





if (t[5]!="c")

             {


             Draw("STR", t[0] + "/" + t[1], "Arial", 14, 1, 0, 0, 0, 125, 21, 0);



             Draw("STR", t[16], "Arial", 12, 1, 0, 0, 0, 120, 29, 0);



             Draw("STR", t[14], "Arial", 12, 2, 0, 0, 0, 90, 37, 0);



             Draw("STR", t[12], "Arial", 11, 2, 0, 0, 0, 165, 36, 0);


             Draw("STR", t[13], "Arial",11, 2, 0, 0, 0, 165, 44, 0);

             Draw("STR", t[6], "Arial",11, 0, 0, 0, 0, 25 + kx2, 57 + ky, 0, w);
      

              Draw("STR", t[7], "Arial",11, 0, 0, 0, 0, 25 + kx2, 62 + ky, 0, w);

                       // A non-empty t[17] takes its own line and sets p to 5, pushing the lines
                       // below down; with ky 0, the t[8] line moves from y 67 to 72.
                       if (!IsEmpty(t[17]))
                         {


                             Draw("STR", t[17], "Arial", 11, 0, 0, 0, 0, 25 + kx2, 67 + ky, 0, w);
                            p = 5;
                         }

                else

                        { p = 0; }






                Draw("STR", t[8] + " " + t[9], "Arial", 11, 0, 0, 0, 0, 25 + kx2 ,67 + ky + p, 0, w);


                Draw("STR", t[10], "Arial", 11, 0, 0, 0, 0, 25 + kx2, 72 + ky + p, 0, w);


                       Draw("STR", t[11], "Arial", 11, 0, 0, 0, 0, 33+kx, 77 + ky + p, 0);

                       // The label is placed at 25+kx and its value t[11] at 33+kx on the same
                       // row.
                       Draw("STR", "NIP:", "Arial", 11, 0, 0, 0, 0, 25+kx, 77 + ky + p, 0);


                       Draw("STR", t[2], "Arial",13, 2, 0, 0, 0, 45, 130, 0);


                       Draw("STR", t[3], "Arial",13, 0, 0, 0, 0, 40, 139, 0);


                       Draw("STR", t[4], "Arial",13, 0, 0, 0, 0, 65, 164, 0);

                       Footer(raport, 92);
               // Setting b here makes the next call run DruP("p01") before drawing.
               b = true;
              }

}
}
}
