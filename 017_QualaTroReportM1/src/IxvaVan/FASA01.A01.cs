/*
 * Prints one report row from the record array t. It strips listed volume markers from the name
 * when n_indek1 is below 7 and picks one of four column layouts by n_uklad. It then adds t[3] to
 * t[7] into the running totals r_3 to r_7. When t[0] measures wider than f0, the row splits into a
 * "p11" line without the name and a "p01" line holding only the name.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASA01 : ReportBase
    {
        public void A01() 
        {

 
            naz = t[1];

            // For n_indek1 of 7 or more, naz keeps its volume markers.
            if (n_indek1 < 7)
            {
                naz = Replace(naz, "2L", "");
                naz = Replace(naz, "1L", "");
                naz = Replace(naz, "0,75L", "");
                naz = Replace(naz, "0.75L", "");
                naz = Replace(naz, "0,75 L", "");
                naz = Replace(naz, "0,7L", "");
                naz = Replace(naz, "0.7L", "");
                naz = Replace(naz, "0,5L", "");
                naz = Replace(naz, "0.5L", "");
            }
            // The measured width of t[0] in Arial 8 decides whether the name fits on the same line
            // as t[0].
            f = ToInt(LengthText(t[0], "Arial", 8, 0));
             if (f > f0)
             {
                 if (n_uklad == 1)
                 {
                     // A zero t[3] gives 0.0 instead of a division by zero; for example, t[5]=10
                     // and t[3]=4 give 2.5.
                     if (t[3] != 0)
                     {
                         cena1 = Round(t[5] / t[3], 2);
                     }
                     else
                         cena1 = 0.0;
                     DruY("p11", t[0], "", t[2], t[3], cena1, t[5], t[6]);
                 }
                 else if (n_uklad == 2)
                 {
                     // The last column is t[6] minus t[5], so t[5]=8 and t[6]=10 print 2.
                     DruY("p11", t[0], "", t[2], t[3], t[5], t[6], t[6] - t[5]);
                 }
                 else if (n_uklad == 3)
                 {
                     if (t[3] != 0)
                     {
                        cena2n = Round(t[6]/t[3],2);
                     }
                     else
                         cena2n = 0.0;
                     DruY("p11", t[0], "", t[2], t[3], cena2n, t[5], t[6]);
                 }
                 else if (n_uklad == 4)
                 {
                     DruY("p11", t[0], "", t[2], t[3], t[4], t[6], t[6] - t[4]);
                 }

                 // The name follows on its own line, with every other column left blank.
                 DruY("p01", "", naz, "", "", "", "", "");
             }
             else
             {
                 if (n_uklad == 1)
                 {
                     if (t[3] != 0)
                     {
                         cena1 = Round(t[5] / t[3], 2);
                     }
                     else
                         cena1 = 0.0;
                     DruY("p01", t[0], naz, t[2], t[3], cena1, t[5], t[6]);
                 }
                 else if (n_uklad == 2)
                 {
                     DruY("p01", t[0], naz, t[2], t[3], t[5], t[6], t[6] - t[5]);
                 }
                 else if (n_uklad == 3)
                 {
                     if (t[3] != 0)
                     {
                        cena2n = Round(t[6]/t[3],2);
                     }
                     else
                         cena2n = 0.0;
                     DruY("p01", t[0], naz, t[2], t[3], cena2n, t[5], t[6]);
                 }
                 else if (n_uklad == 4)
                 {
                     DruY("p01", t[0], naz, t[2], t[3], t[4], t[6], t[6] - t[4]);
                 }
             }

             // Totals grow for every n_uklad, even one that printed nothing. They include t[7],
             // which no layout prints.
             r_3 += t[3];
             r_4 += t[4];
             r_5 += t[5];
             r_6 += t[6];
             r_7 += t[7];

        } 
        
    }
}
