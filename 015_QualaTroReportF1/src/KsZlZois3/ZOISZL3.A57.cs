/*
 * Draws the page header of the ZOISZL3 report: four TFirma lines in the left column, then a grey
 * caption, a title, the nazwa_rm1 and nazwa_rm2 values, TFirma[8], TFirma[7] and an NRS page
 * field. These are placed at one set of positions when orientacja is 2 and another otherwise. The
 * title depends on idfirm, and also on wersjad for WPK. LineMove(4, "p01") then runs, and DruSel
 * follows when selekcja is set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : ReportBase
    {

        public void A57()
        {
            //napisy, kordy, kolorki...

            Draw("STR", TFirma[0], "Arial", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0); 
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);

            // Only the value 2 takes this branch, which uses smaller third-to-last arguments, for
            // example title 85 against 125 and TFirma[8] 160 against 240. Any other value takes
            // the else branch.
            if (base.orientacja == 2)
                {
                    Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
                    if (base.idfirm == "REA")
                    {
                        Draw("STR", "Synthetic account /Zestawienie obrotów i sald/ ", "Verdana", 12, 1, 0, 0, 0, 55, 10, 0);
                    }
                    else
                    {
                        // The +Bufor title exists only here; with another orientacja value, WPK
                        // gets the plain title.
                        if (base.idfirm == "WPK" && base.wersjad)
                        {
                            Draw("STR", "Zestawienie obrotów i sald     +Bufor", "Verdana", 11, 1, 0, 0, 0, 85, 10, 0);

                        }
                        else
                          Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 11, 1, 0, 0, 0, 85, 10, 0);
                    }
                    Draw("STR", base.nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 87, 16, 0);
                    // Both names sit on row 16, with nazwa_rm2 starting at 70, left of nazwa_rm1
                    // at 87.
                    Draw("STR", base.nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 70, 16, 0);
                    Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 160, 5, 0);
                    Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 195, 9, 0);
                    Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 16, 0);
                }
                else
                {
                    Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 110, 5, 0);

                    if (base.idfirm == "REA")
                    {
                        Draw("STR", "Synthetic account /Zestawienie obrotów i sald/ ", "Verdana", 11, 1, 0, 0, 0, 95, 10, 0);
                    }
                    else
                    {
                        Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 11, 1, 0, 0, 0, 125, 10, 0);
                    }
                    
                    Draw("STR", base.nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 140, 16, 0);
                    Draw("STR", base.nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 120, 16, 0);
                    Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
                    Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 265, 9, 0);
                    Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 16, 0);
                }
              
               
                // Runs after either branch and before the selekcja check, so the header is already
                // drawn when DruSel is called.
                LineMove(4, "p01");
          
          
            // When selekcja is set, DruSel runs and the method returns.
            if (base.selekcja)
            {
                DruSel();
                return;
            }
           
        }
      
    }
}
