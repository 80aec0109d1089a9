/*
 * Draws the page header of the report titled "Struktury czasowe": company details, title, month
 * and year, criteria and page number, then an optional selection block, a row labelled "z
 * przeniesienia" with konto_old and the eight tr values, and two rows of column headings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    public partial class CZASOWEKONTR : ReportBase
    {
        public void A91()
        {
            // The four company lines share every argument except one, which rises by 4 per line,
            // so they stack evenly.
            Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);

            Draw("STR", "Struktury czasowe", "Verdana", 11, 1, 0, 0, 0, 110, 10, 0);
            Draw("STR", MiesiacRok((int)mcKal, (int)rokKal), "Verdana", 11, 0, 0, 0, 0, 120, 14, 0);
            Draw("STR", Kryteria, "Verdana", 11, 0, 0, 0, 0, 90, 18, 0);

            Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 270, 9, 0);

            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 12, 0);

            LineMove(3, "p01");
            if (selekcja) DruSel();

            DruP("p16", "z przeniesienia", konto_old, "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);
            // The five middle headings come from d1 to d5 through ToString, so they change with
            // those values.
            DruP("p01", "Nazwa", "kontrahenta", "Data", "Termin", "Dni", "Saldo", "Terminowe",
                ToString(d1), ToString(d2), ToString(d3), ToString(d4), ToString(d5), "Pozostałe");
            DruP("p02", "Konto", "Nr faktury", "faktury", "płatności", "", "", "", "", "", "", "", "", "");
        }
    }
}
