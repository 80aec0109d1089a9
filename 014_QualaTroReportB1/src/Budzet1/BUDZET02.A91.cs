/*
 * Draws the page header of the inspectorate plan-and-execution report: company lines from TFirma,
 * the title, month and year, the page number, then the optional selection block and two
 * column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
public partial class BUDZET02 : ReportBase
{
    

    public void A91()
    {
//#region  NAGLOWEK ************************************************************************
//// NAGLOWEK FIRMY
        Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);

        Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);

        Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);

        Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);

        Draw("STR", "Preliminarz inspektoratów : Plan i Wykonanie", "Verdana", 13, 1, 0, 0, 0, 88, 14, 0);
//// NAGLOWEK 1-WIERSZ
        Draw("STR", MiesiacRok(mcKala, rokKala), "Verdana", 11, 1, 0, 0, 0, 115, 20, 0);
        Draw("STR", TFirma[6], "Verdana", 10, 1, 0, 0, 0, 170, 5, 0);

        Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 10, 0);

        Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 185, 20, 0);
//// NAGLOWEK 2-WIERSZ
        Draw("STR", hely, "Verdana", 9, 0, 0, 0, 0, 5, 27, 0);
        LineMove(1, 26);
        // The selection is printed only on the first header drawn; clearing the flag keeps later
        // pages from repeating it.
        if (selekcja)
        {
            DruSel();
            selekcja = false;
        }
        DruP("p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do");


        // This is the second heading row under the first, with the year and month columns filled
        // from rokKala and mcKala; for example, mcKala 3 gives "m-c 3".
        DruP("p22", kony, "", ToString(rokKala) + " r.", "m-c " + ToString(mcKala), ToString(rokKala) + " r.", "wykonania");
//#endregion  NAGLOWEK =========================================================================

    }
}
}
