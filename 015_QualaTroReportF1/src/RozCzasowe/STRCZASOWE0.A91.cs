/*
 * Draws the report's page header: the TFirma lines, the title, the month and year, the Kryteria
 * text and a page-number field. Then it prints an optional selection block, a carried-over totals
 * row and two column-heading rows that label day ranges built from d0 through d5.
 */
using QualaTro.Algor;
//----------------------------------------------------
namespace QualaTro.Report.F1.RozCzasowe
{
  public partial class STRCZASOWE0 : ReportBase
  {
    //----------------------------------------------
    public void A91()
    {
        Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 05, 0);
        Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
        Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
        Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);
        Draw("STR", "Struktury czasowe", "Verdana", 11, 1, 0, 0, 0, 110, 10, 0);
        Draw("STR", MiesiacRok(mcKal, rokKal), "Verdana", 11, 0, 0, 0, 0, 120, 14, 0);
        Draw("STR", Kryteria, "Verdana", 11, 0, 0, 0, 0, 090, 18, 0);
        Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
        Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 270, 9, 0);
        Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 12, 0);
        LineMove(3, "p01");
        // The selection block is printed only when selekcja is set.
        if (selekcja) DruSel();
        // Carry-over row with konto_old and the eight totals tr[0] to tr[7], as they stand when
        // A91 runs.
        DruP("p16", "z przeniesienia", konto_old, "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);
        x8 = "∞";
        // Each range starts one past the previous bound. With d1 = 30 and d2 = 60, the second
        // range column reads 31 - 60. The last range has no upper bound and ends with x8.
        DruP("p01", "Nazwa", "kontrahenta", "Data", "Termin", "Dni", "Saldo", "Terminowe",
             ToString(d0) + " - " + ToString(d1),
             ToString(d1 + 1) + " - " + ToString(d2),
             ToString(d2 + 1) + " - " + ToString(d3),
             ToString(d3 + 1) + " - " + ToString(d4),
             ToString(d4 + 1) + " - " + ToString(d5),
             ToString(d5 + 1) + " - " + x8);
        // Second heading row; the empty strings leave the remaining columns blank.
        DruP("p02", "Konto", "Nr faktury", "faktury", "płatności", "", "", "", "", "", "", "", "", "");
        //--------------------------------------------------
    }
    //----------------------------------------------
  }
}
