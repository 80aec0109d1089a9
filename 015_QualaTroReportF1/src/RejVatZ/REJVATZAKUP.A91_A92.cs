/*
 * Builds the opening of a VAT purchase register report. A91 picks English or Polish wording from
 * ang_nagl, sets the report's title and paging flags, and runs one of two header algorithms
 * depending on orient. It may draw a red error line, then prints three rows of column headings.
 * A92 only sets x.
 */
namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUP : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            grid = Coalesce(grid, false);
            sort_kontr = Coalesce(sort_kontr, false);

            // ang_nagl chooses the title here and also the heading label set further down, so both
            // always use the same language.
            if (ang_nagl)
            {
                tytul = "VAT Purchase Records";
            }
            else
            {
                tytul = "Rejestr Zakupu VAT";
            }
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytul;
            raport_nazwa_rm1 = zakres1;
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            // When orient is false NAGLOWEK0 runs, otherwise NAGLOWEK1; both get 0 as the second
            // argument.
            if (!orient)
            {
                RunAlgor("NAGLOWEK0", 0);
            }
            else
            {
                RunAlgor("NAGLOWEK1", 0);
            }


            // The red message is drawn only when selekcja is set and VAL[0] is any value other
            // than "0"; that value is appended as the column.
            if (selekcja)
            {
                if (VAL[0] != "0")
                {
                    Draw("STR", "Błąd w deklaracji w kolumnie:" + ToString(VAL[0]), "Verdana", 13,1, 255,0,0, 130, 18, 0);                    
                }
            }

            if (ang_nagl)
            { // angielski
                // Each DruP array is one heading row keyed p01, p02 or p03; the labels that follow
                // are matched by position, so a column's three stacked labels share one index.
                DruP(new string[] { "p01", "", "", "  ", "Date", "(dd.mm.rr)", "Number", "     ", "Shopping taxed for", "   ", "Shopping taxed for sale        ", "   ", "free", "Purchase", "VAT       ", "The value of", "Check   ", "VAT        ", "The paid" });
                DruP(new string[] { "p02", "Lp", "Sd", "Nd", " VAT", "Issue  ", "invoice", "Vat", "taxable sales     ", "   ", "taxable and exempt", "    ", "free", "excluding", "deductible", "gross       ", "Net-Vat ", "paid", "of invoices" });
                DruP(new string[] { "p03", "", "dowodu", "", "    ", "       ", "       ", "%   ", "Net                ", "VAT", "Net                           ", "VAT ", "free", "0,ZW,nd", "         ", "purchase    ", "        ", "invoices", "month|period" });
            }
            else
            { // polski
                // The Polish arrays mirror the English ones position for position, so changing a
                // column means editing all six arrays.
                DruP(new string[] { "p01", "", "", "", "Data", "(dd.mm.rr)", "Numer", "", "Zakupy opodatkowana służące", "", "Zakupy opodatk. służące sprzed.", "", "wolne", "Zakupy bez","VAT" , "Wartość" , "Sprawdzenie" , "Vat ", "Zapłaty" });
                DruP(new string[] { "p02", "Lp", "Sd", "Nd", " VAT", "wystaw", "faktury", " Vat", "sprzedaży opodatkowanej", "", "opodatkowanej i zwolnionej", "", "wolne", "podatku", "podlegający", "zakupu", "Netto-Vat", "zapłaconych", "faktur" });
                DruP(new string[] { "p03", "", "dowodu", "", "", "", "", "%", "Netto", "vat", "Netto", "VAT", "wolne", "0,ZW,nd,np", "odliczeniu", "brutto", "", "faktur", "m-c|okres" });

            }

            return;
        }

        public void A92()
        {
            this.x = 1;

            return;
        }


    }
}
