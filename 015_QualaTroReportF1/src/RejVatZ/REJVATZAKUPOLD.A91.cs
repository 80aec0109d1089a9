/*
 * Draws the page header of a VAT purchase register report: company lines, a system caption, an
 * English or Polish title, the date range and a page-number field, placed according to orient. It
 * then moves to line "p01", may print a selection block with an error notice, and ends with three
 * column-caption rows, p01 to p03, in the language ang_nagl picks.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUPOLD : ReportBase
    {
        public void A91()
        {
            // The first four company entries stack down the left edge, four units apart (5, 9, 13,
            // 17). Only the first two pass 1 in the fifth argument.
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);

            if (!orient)
            {
                Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
                if (ang_nagl)
                { Draw("STR", "VAT Purchase Records", "Verdana", 11, 1, 0, 0, 0, 110, 10, 0); }
                else
                { Draw("STR", "Rejestr Zakupu VAT", "Verdana", 11, 1, 0, 0, 0, 110, 10, 0); }

                // The range text starts margines units left of the title. For example, with
                // margines 10 it begins at 100 while the title sits at 110.
                Draw("STR", zakres, "Verdana", 11, 1, 0, 0, 0, 110 - margines, 14, 0);

                Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 210, 5, 0);
                Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 250, 9, 0);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 217, 12, 0);
            }
            ///////////////////////////////////////// LAND
            else
            {
                // The same elements as the other branch, shifted right (the title at 140 instead
                // of 110).
                Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 110, 5, 0);
                if (ang_nagl)
                { Draw("STR", "VAT Purchase Records", "Verdana", 11, 1, 0, 0, 0, 140, 10, 0); }
                else
                { Draw("STR", "Rejestr Zakupu VAT", "Verdana", 11, 1, 0, 0, 0, 140, 10, 0); }

                Draw("STR", zakres, "Verdana", 11, 1, 0, 0, 0, 140 - margines, 14, 0);
                Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 250, 5, 0);
                Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 280, 9, 0);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 277, 12, 0);
            }
            LineMove(3, "p01");
            if (selekcja)
            {
            // Any VAL[0] other than "0" is shown as the faulty declaration column before the
            // selection block.
            if (VAL[0] != "0")
            {Draw("STR", @"Błąd w deklaracji w kolumnie:" + ToString(VAL[0]), "Verdana", 13, 1, 255, 0, 0, 130, 18, 0);}
            DruSel();}

            if (ang_nagl)
                {
                // Each DruP call fills one caption row. All three rows hold 18 captions, so a
                // column's heading is read down the same position in p01, p02 and p03.
                DruP("p01", "" , "", "  ", "Date", "(dd.mm.rr)", "Number", "     ", "Shopping taxed for", "   ", "Shopping taxed for sale        ", "   ", "free", "Purchase", "VAT       ", "The value of", "Check   ", "Vat        ", "The balance");
                DruP("p02", "Lp", "Sd", "Nd", " VAT", "Issue  ", "invoice", "% Vat", "taxable sales     ", "   ", "taxable and exempt", "    ", "free", "excluding", "deductible", "gross       ", "Net-Vat ", "paid", "of invoices");
                DruP("p03", "", "dowodu", "", "    ", "       ", "       ", "     ", "Net                ", "vat", "Net                           ", "VAT ", "free", "0,ZW,nd", "         ", "purchase    ", "        ", "invoices", "           ");
                }
                else
                {
                // The Polish set keeps the same 18 positions, so the column layout does not depend
                // on the language.
                DruP("p01", "", "", "", "Data", "(dd.mm.rr)", "Numer", "", "Zakupy opodatkowana służące", "", "Zakupy opodatk. służące sprzed.", "", "wolne", "Zakupy bez", "VAT", "Wartość", "Sprawdzenie", "Vat ", "Saldo");
                DruP("p02", "Lp", "Sd", "Nd", " VAT", "wystaw", "faktury", "% Vat", "sprzedaży opodatkowanej", "", "opodatkowanej i zwolnionej", "", "wolne", "podatku", "podlegający", "zakupu", "Netto-Vat", "zapłaconych", "faktur");
                DruP("p03", "", "dowodu", "", "", "", "", "", "Netto", "vat", "Netto", "VAT", "wolne", "0,ZW,nd,np", "odliczeniu", "brutto", "", "faktur", "");
                }
        }
    }
}
