/*
 * Prints an offer document for the record in the current panel. It calls a database function on
 * the offer id and counts related orders. The count and the offer kind decide which item columns
 * are shown. It loads eight RTF text sections (A to H) into spool streams, sets the field labels
 * for the language version, prints the header once, then draws the sections in order, running A10
 * after the section named in po_abcdefgh.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR07OFERDRU : ReportBase
    {
        public void A00()
        {
            // Имя панели
            pn = PanelName();
            _panel = pn;

            // The order of the field names sets the indexes used below: OFER[0] is id, OFER[1] is
            // rodzaj and OFER[4] is id_kro_zamowienia.
            OFER = ReadField("id", "rodzaj", "tabela", "id_kr_szablony_teksty", "id_kro_zamowienia");
            //weryfikacja
            select =
                @"
                        select count(1)
                        from kraty.kro_zamowienia t
                        where t.lpkmk_z=(select lpkmk_z from kraty.kro_zamowienia where id = :_id ) and id_kro_zlec is not null
                       ";
            // Runs as DML on the offer id before the count query and before tekst_a to tekst_h are
            // read from the same id.
            SqlSetCommand(@" select kraty.update_tekst_zam( :_id ) ");
            SqlAddParameter("_id", OFER[0]);
            SqlOpenDml();

            // Counts orders with the same lpkmk_z as the order in OFER[4] that have id_kro_zlec
            // set; the result lands in p[0].
            SqlSetCommand(select);
            SqlAddParameter("_id", OFER[4]);
            SqlOpenQuery();
            dynamic[] p = ReadSelect();
            // With no row returned, p is replaced by Tabl(0), so p[0] can still be tested below.
            if (!IsSelect)
                p = Tabl(0);

            // Any rodzaj other than "1" passes true for p00 to p05, and the flag for p06 depends
            // on the count. Rodzaj "1" passes false for p04, p05 and p06.
            if (OFER[1] != "1")
            {
                ColumnHide("p00,P00", "Lp", true);
                ColumnHide("p01,P01", "Nazwa", true);
                ColumnHide("p02,P02", "Jednostka miary", true);
                ColumnHide("p03,P03", "Ilość", true);
                ColumnHide("p04,P04", "Cena", true);
                ColumnHide("p05,P05", "Wartość", true);
                // Example: a count of 3 passes true for the "Nr KMK" column, and a count of 0
                // passes false.
                if (p[0] != 0)
                    ColumnHide("p06,P06", "Nr KMK", true);
                else
                    ColumnHide("p06,P06", "Nr KMK", false);
            }
            else
            {
                ColumnHide("p00,P00", "Lp", true);
                ColumnHide("p01,P01", "Nazwa", true);
                ColumnHide("p02,P02", "Jednostka miary", true);
                ColumnHide("p03,P03", "Ilość", true);
                ColumnHide("p04,P04", "Cena", false);
                ColumnHide("p05,P05", "Wartość", false);
                ColumnHide("p06,P06", "Nr KMK", false);
            }

            // Reads these fields from the master record in the order listed.
            TK = ReadFieldMaster("id", "id_kontr_perso", "zlepr", "lpkmk_z", "lp", "rok_kal", "data_zamowienia");

            // Each of the eight calls reads one text column of kro_zamowienia_ofer for OFER[0]
            // into its own stream, RTF_A to RTF_H, which the Draw calls at the end use by name.
            RtfToSpoolStream(
@"select tekst_a from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_A", "");
            RtfToSpoolStream(
@"select tekst_b from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_B", "");
            RtfToSpoolStream(
@"select tekst_c from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_C", "");
            RtfToSpoolStream(
@"select tekst_d from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_D", "");
            RtfToSpoolStream(
@"select tekst_e from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_E", "");
            RtfToSpoolStream(
@"select tekst_f from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_F", "");
            RtfToSpoolStream(
@"select tekst_g from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_G", "");
            RtfToSpoolStream(
@"select tekst_h from kraty.kro_zamowienia_ofer  where id = :id ",
OFER[0],
"RTF_H", "");


            tr = false;
            // b is set here and tested after the labels are chosen, so the header is printed once
            // and then the flag is cleared.
            b = true;
            RunAlgor(raportShort, 90);
            rodzaj = OFER[1];
            // Only the first two characters of WERSJA[0] choose the language. For example, "DE"
            // followed by anything selects the German labels, and any unmatched code gets the
            // Polish labels in the last branch.
            wersja = Substring(WERSJA[0], 0, 2);
            po_abcdefgh = "A";

            if (wersja == "RU")
            {
                adresat = "Адресовано:";
                dla = "Dla:";
                // Only rodzaj "2" gives "Nr zamówienia:". Rodzaj "1" and every other value give
                // "Nr zapytania:".
                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "значение:";
                slownie = "Словами:";
            }
            else if (wersja == "DE")
            {
                adresat = "Empfänger:";
                dla = "Z Hd:";

                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";

                nadawca = "Ansprechpartner:";
                data = "Datum";
                wartosc = "Wert:";
                slownie = "Wortlich:";
            }
            else if (wersja == "FR")
            {
                adresat = "Adressée:";
                dla = "Dla:";
                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "Valeur:";
                slownie = "Say:";
            }
            else if (wersja == "EN")
            {
                adresat = "Addressed:";
                dla = "Care of:";
                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";
                nadawca = "Name:";
                data = "Date:";
                wartosc = "Value:";
                slownie = "Say:";
            }
            else if (wersja == "GE")
            {
                adresat = "Addressed:";
                dla = "Care of:";
                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";
                nadawca = "Name:";
                data = "Date:";
                wartosc = "Value:";
                slownie = "Say:";
            }
            else
            {
                adresat = "Adresat:";
                dla = "Dla:";
                if (rodzaj == "1")
                    nr_zle = "Nr zapytania:";
                else if (rodzaj == "2")
                    nr_zle = "Nr zamówienia:";
                else
                    nr_zle = "Nr zapytania:";
                nadawca = "Nadawca:";
                data = "Data:";
                wartosc = "Wartość:";
                slownie = "Słownie:";
            }

            if (b)
            {
                Header(raportShort, 91);
                b = false;
            }

            // Sections are drawn in the fixed order A to H with the same position and size, each
            // with the RTF_POLA and RTF_WART streams.
            Draw("RTF", 5, 0, 185, 2, "RTF_A", "RTF_POLA", "RTF_WART");
            // After each section, po_abcdefgh is compared with that section's letter. With "A" as
            // set above, A10 runs right after RTF_A is drawn and before RTF_B.
            if (po_abcdefgh == "A")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_B", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "B")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_C", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "C")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_D", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "D")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_E", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "E")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_F", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "F")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_G", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "G")
                A10();
            Draw("RTF", 5, 0, 185, 2, "RTF_H", "RTF_POLA", "RTF_WART");
            if (po_abcdefgh == "H")
                A10();
        }
    }
}
