/*
 * Builds a report of hour totals per group of rows and, when export is enabled, a tilde-separated
 * text file. A00 first sets column visibility and picks the export target, from the group's
 * database row when a group is set. It then runs algorithms 89, 88 and 90 and header 91, and
 * resets the span accumulators and the counter `licz`. Next it sorts table "t" with ordering and
 * cumulation columns chosen by `analit`. It ends by writing a RAZEM totals row from the SP_ spans
 * when `licz` is positive, and saving the text file.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : ReportBase
    {
        public void A00()
        {
            // Columns p34–p40 are passed true and p41–p47 false.
            ColumnHide("p34", "Godz. ilość", true);
            ColumnHide("p35", "Godz. 100%", true);
            ColumnHide("p36", "Godz. 50%", true);
            ColumnHide("p37", "Godz. szkodliwe", true);
            ColumnHide("p38", "Godz. dyżur", true);
            ColumnHide("p39", "Godz. noc", true);
            ColumnHide("p40", "Godz. normatywne", true);
            ColumnHide("p41", "Godz. odebrane", false);
            ColumnHide("p42", "Godz. do odbioru", false);
            ColumnHide("p43", "Godz. szk. odebrane", false);
            ColumnHide("p44", "Godz. szk. do odbioru", false);
            ColumnHide("p45", "Godz. szk. ponadnorm.", false);
            ColumnHide("p46", "Godz. szk. ponadnorm. odebrane", false);
            ColumnHide("p47", "Godz. szk. ponadnorm. do odbioru", false);

            lp = 0;
            // Default target of "c:" with an empty file name; it is replaced only when a group is
            // given.
            TEXPORT = Tabl("c:", "");
            if (!IsEmpty(grupa)) {
                sd = @"
            			select eksport_sciezka,eksport_plik from zallelor_dzienne_grupy where id=:_id
            		";
                SqlSetCommand(sd);
                SqlAddParameter("_id", grupa);
                SqlOpenQuery(0);
                // Replaces the default with the row read, so index 0 holds eksport_sciezka and
                // index 1 holds eksport_plik, in the select's column order.
                TEXPORT = ReadSelect(0);
            }

            // eksport
            if (zapis) {
                // The export must be opened before any TxtWriteLn. It is saved only at the end,
                // under the same `zapis` flag.
                TxtOpen();
                // Both header lines are right-padded to 80 characters. The second lists the
                // `~`-separated field names of each exported position.
                TxtWriteLn(PadRight("DOKUMENTY_POZYCJE", 80));
                TxtWriteLn(PadRight("SYMBOL~NUMER~POZYCJA~NUMERE~NUMERR~SKŁADNIK~KONTO_S~KONTO_A~DNI~GODZINY~PROCENT", 80));
            }

            RunAlgor(raportShort, 89);
            RunAlgor(raportShort, 88);
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // Every accumulator starts as an empty span: the lowercase sp_ set and the uppercase
            // SP_ set, one of each for each hour kind shown in columns p34–p47.
            sp_ile = ToString(Span());
            sp_100 = ToString(Span());
            sp_050 = ToString(Span());
            sp_szk = ToString(Span());
            sp_dyz = ToString(Span());
            sp_noc = ToString(Span());
            sp_nor = ToString(Span());
            sp_odebr = ToString(Span());
            sp_doodebr = ToString(Span());
            sp_szk_odebr = ToString(Span());
            sp_szk_doodebr = ToString(Span());
            sp_szk_sw = ToString(Span());
            sp_szk_odebr_sw = ToString(Span());
            sp_szk_doodebr_sw = ToString(Span());
            SP_ile = ToString(Span());
            SP_100 = ToString(Span());
            SP_050 = ToString(Span());
            SP_szk = ToString(Span());
            SP_dyz = ToString(Span());
            SP_noc = ToString(Span());
            SP_nor = ToString(Span());
            SP_odebr = ToString(Span());
            SP_doodebr = ToString(Span());
            SP_szk_odebr = ToString(Span());
            SP_szk_doodebr = ToString(Span());
            SP_szk_sw = ToString(Span());
            SP_szk_odebr_sw = ToString(Span());
            SP_szk_doodebr_sw = ToString(Span());
            // Reset here, so the RAZEM row appears only if `licz` is positive after SqlSorti.
            licz = 0;

            // In analytic mode the sort adds column 6 to the order and column 70 to the cumulated
            // columns, alongside column 10.
            if (analit) {
                TOrder = Tabl(0, 1, 2, 6);
                TKumul = Tabl(70, 10);
            } else {
                TOrder = Tabl(0, 1, 2);
                TKumul = Tabl(10);
            }

            SqlSorti("t", TOrder, TKumul);

            if (licz > 0) {
                // Each span becomes a decimal written as hours, a point, then minutes padded to
                // two digits, not as a fraction of an hour. For example, 7 h 5 min gives "7.05",
                // so 7.05 and not 7.083.
                Traz[0] = ToDecimal((ToString(SpanToX(SP_ile, "h")) + ".") + ToString(SpanToX(SP_ile, "m")).PadLeft(2, '0')); // sum godzin
                Traz[1] = ToDecimal((ToString(SpanToX(SP_100, "h")) + ".") + ToString(SpanToX(SP_100, "m")).PadLeft(2, '0')); // sum godzin 100%
                Traz[2] = ToDecimal((ToString(SpanToX(SP_050, "h")) + ".") + ToString(SpanToX(SP_050, "m")).PadLeft(2, '0')); // sum godzin 50%
                Traz[3] = ToDecimal((ToString(SpanToX(SP_szk, "h")) + ".") + ToString(SpanToX(SP_szk, "m")).PadLeft(2, '0')); // sum godzin szkodliwych
                Traz[4] = ToDecimal((ToString(SpanToX(SP_dyz, "h")) + ".") + ToString(SpanToX(SP_dyz, "m")).PadLeft(2, '0')); // sum godzin dyzur
                Traz[5] = ToDecimal((ToString(SpanToX(SP_noc, "h")) + ".") + ToString(SpanToX(SP_noc, "m")).PadLeft(2, '0')); // sum godzin noc
                Traz[6] = ToDecimal((ToString(SpanToX(SP_nor, "h")) + ".") + ToString(SpanToX(SP_nor, "m")).PadLeft(2, '0')); // sum godzin normatywne
                Traz[7] = ToDecimal((ToString(SpanToX(SP_odebr, "h")) + ".") + ToString(SpanToX(SP_odebr, "m")).PadLeft(2, '0')); // sum godzin odebrane
                Traz[8] = ToDecimal((ToString(SpanToX(SP_doodebr, "h")) + ".") + ToString(SpanToX(SP_doodebr, "m")).PadLeft(2, '0')); // sum godzin do odebrania
                Traz[9] = ToDecimal((ToString(SpanToX(SP_szk_odebr, "h")) + ".") + ToString(SpanToX(SP_szk_odebr, "m")).PadLeft(2, '0')); // sum godzin szkodliwych odebrane
                Traz[10] = ToDecimal((ToString(SpanToX(SP_szk_doodebr, "h")) + ".") + ToString(SpanToX(SP_szk_doodebr, "m")).PadLeft(2, '0')); // sum godzin szkodliwych do odebrania
                Traz[11] = ToDecimal((ToString(SpanToX(SP_szk_sw, "h")) + ".") + ToString(SpanToX(SP_szk_sw, "m")).PadLeft(2, '0')); // sum godzin szkodliwe ponad normę
                Traz[12] = ToDecimal((ToString(SpanToX(SP_szk_odebr_sw, "h")) + ".") + ToString(SpanToX(SP_szk_odebr_sw, "m")).PadLeft(2, '0')); // sum godzin szkodliwe ponad normę odebrane
                Traz[13] = ToDecimal((ToString(SpanToX(SP_szk_doodebr_sw, "h")) + ".") + ToString(SpanToX(SP_szk_doodebr_sw, "m")).PadLeft(2, '0')); // sum godzin szkodliwe ponad normę do odebrania
                // The totals row is `null`, "RAZEM", `null`, then the contents of Tnic, then the
                // fourteen Traz sums in the order of columns p34–p47.
                TT = Tabl(null, "RAZEM", null);
                TT = TablAddT(TT, Tnic);
                TT = TablAddT(TT, Traz);
                DruT("p02", TT);
            }

            if (zapis) {
                if (IsEmpty(grupa)) {
                    // With no group, the file is saved under the fixed path "c:" and the name
                    // KOLEJ with a TXT extension.
                    TxtSave(0, "c:", "KOLEJ", "TXT", 4);
                } else {
                    TxtSave(0, TEXPORT[0], TEXPORT[1], "TXT", 4);
                }
            }
        }
    }
}
