/*
 * Sets up the header of a VAT sales register report in a fixed order. Options left unset are given
 * a default through Coalesce, and the title and subtitle are chosen in English or Polish depending
 * on ang_nagl. The raport_* fields are then set and one of two header algorithms runs, depending
 * on orient, with an error line drawn when needed. Finally, one SQL parameter is read, and that
 * result together with ang_nagl picks one of four sets of three column-header rows for DruP.
 */
using System;
using System.Runtime.CompilerServices;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
    public partial class REJVATSPRZEDAZ : ReportBase
    {
        public void A91()
        {
            // Each of the four options falls back to false, so the checks later in the report
            // always see a boolean.
            grid = Coalesce(grid, false); sort_kontr = Coalesce(sort_kontr, false); druk_unia = Coalesce(druk_unia, false); druk_opis = Coalesce(druk_opis, false); //Default-y
            if (ang_nagl)
                tytul = "VAT Sales Records";
            else tytul = "Rejestr Sprzedaży VAT";
            raport_strona = true;
            raport_move = true;
            // This copies tytul, so the language choice above has to run before it.
            raport_nazwa = tytul;
            // The first extra title line carries zakres, and the second is left empty.
            raport_nazwa_rm1 = zakres;
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            // When orient is false, NAGLOWEK0 runs; when it is true, NAGLOWEK1 runs. Both get
            // argument 0.
            if (!orient)
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK1", 0);
            }
            if (selekcja)
            {
                // The message appears only when selekcja is on and VAL[0] is anything other than
                // "0". VAL[0] is appended to the text, so the reported column is shown.
                if (VAL[0] != "0")
                {
                    Draw("STR", "Błąd w deklaracji w kolumnie:" + ToString(VAL[0]), "Verdana", 13, 1, 255, 0, 0, 130, 18, 0);
                }
            }
            // The coalesce turns a null DEKVATUNIAEXPORT parameter into ".", so the query always
            // yields one value to test.
            SqlSetCommand("select coalesce(iksys.parametry('DEKVATUNIAEXPORT'::text),'.')");
            SqlOpenQuery(14);
            // DOK holds the values of the row read from query slot 14, which was opened just
            // above.
            DOK = (Object[])ReadSelect(14);
            // The "." result picks headers whose tenth column is labelled for country and rate-0
            // sales. Any other value picks the variants below.
            if (DOK[0] == ".")
            {
                if (ang_nagl)
                {
                    // Every DruP call in this method passes a key (p01, p02 or p03) followed by 18
                    // texts. This keeps all four variants aligned column for column.
                    DruP("p01", "", "", "  ", "Date", "(dd.mm.rr)", "Number", "    ", "Sales Taxed          ", "   ", "Sale Rate 0          ", "       ", "Sales     ", "Seles      ", "   VAT", "Sales  ", "Check", "Date", "Amount");
                    DruP("p02", "Lp", "Sd", "Nd", "VAT", "Issue", "invice", "% VAT", "                     ", "", "country", "export", "tax exempt", "undisclosed", "   due    ", "value ", "Net-Vat", "peyment", "of payment");
                    DruP("p03", "", "document", "  ", "   ", "      ", "", "     ", "Netto", "VAT", "     ", "        ", "VAT", "nd", "          ", "Gross  ", "      ", "                        ", "     ");
                }
                else
                {
                    DruP("p01", "", "", "", "Data", "(dd.mm.rr)", "Numer", "", "Sprzedaż opodatkowana", "", "Sprzedaż ze stawka 0", "", "Sprzedaż", "Sprzedaż", "VAT", "Wartość", "Sprawdzenie", "Term.", "Kwota");
                    DruP("p02", "Lp", "Sd", "Nd", "VAT", "Wystaw.", "faktury", "% VAT", "", "", "kraj", "export", "zwolniona", "nie podlegający", "należny", "sprzedaży", "Netto-Vat", "płatności", "zapłat");
                    DruP("p03", "", "dowodu", "", "", "", "", "", "Netto", "VAT", "", "", "z podatku VAT", "nd,np", "", "brutto", "", "", "");
                }
            }
            else if (ang_nagl)
            {
                // Same layout, but here the tenth column of p02 reads UE instead of country.
                DruP("p01", "", "", "  ", "Date", "(dd.mm.rr)", "Number", "    ", "Sales Taxed          ", "   ", "Sale           ", "       ", "Sales     ", "Seles      ", "   VAT", "Sales  ", "Check", "Date", "Amount");
                DruP("p02", "Lp", "Sd", "Nd", "VAT", "Issue", "invice", "% VAT", "                     ", "", "UE", "export", "tax exempt", "undisclosed", "   due    ", "value ", "Net-Vat", "peyment", "of payment");
                DruP("p03", "", "document", "  ", "   ", "      ", "", "     ", "Netto", "VAT", "     ", "        ", "VAT", "nd", "          ", "Gross  ", "      ", "                        ", "     ");
            }
            else
            {
                // Polish counterpart of the branch above, with unia in the tenth column of p02.
                DruP("p01", "", "", "", "Data", "(dd.mm.rr)", "Numer", "", "Sprzedaż opodatkowana", "", "Sprzedaż ", "", "Sprzedaż", "Sprzedaż", "VAT", "Wartość", "Sprawdzenie", "Term.", "Kwota");
                DruP("p02", "Lp", "Sd", "Nd", "VAT", "Wystaw.", "faktury", "% VAT", "", "", "unia", "export", "zwolniona", "nie podlegający", "należny", "sprzedaży", "Netto-Vat", "płatności", "zapłat");
                DruP("p03", "", "dowodu", "", "", "", "", "", "Netto", "VAT", "", "", "z podatku VAT", "nd,np", "", "brutto", "", "", "");
            }
        }
    }
}
