/*
 * Builds the purchase invoice register report. A00 sets up columns and texts, runs A91 once in
 * selection mode, registers A91 and A92 as header and footer by number, then sorts with SqlSorti.
 * A91 and A92 print the pocz_rap and kon_rap fields that A00 changes between steps.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    // Impresja rejestru faktur zakupu
    public partial class RAPORTA3 : ReportBase
    {

        public void A91() // Nagłówek
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestracja faktur";
            raport_selekcja = true;

        raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
        raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

        RunAlgor("NAGLOWEK1", 0);

        DruP("p07", pocz_rap);

        LineMove(1,2);
        // Together with the next row this forms a two-line heading with twelve values per row,
        // upper and lower word of each column.
        DruP("p22", "Lp", "KP", "Data", "NIP - Skrót", "Nr", "Data", "Sp.", "Termin", "Kwota", "%", "Kwota", "Kwota ");
        DruP("p21", "fak", " ", "wpływu", " ", "faktury", "faktury", "pł ", "płatności", "netto", "VAT", "VAT  ", "brutto");


    }

        public void A92() // Podsumowanie
        {
            DruP("p08", kon_rap);
        }

        // Zestawienie faktur
        public void A00()
        {
            // waluta is 0 when symbw is empty and 1 otherwise.
            waluta = IsEmpty(symbw) ? 0 : 1;

            ColumnHide("p00", "Lp fak", true);
            ColumnHide("p01", "K/P/Z", true);
            ColumnHide("p02", "Data wpływu", true);
            ColumnHide("p03", "Nip - skrót", true);
            ColumnHide("p04", "Nr faktury", true);
            ColumnHide("p05", "Data faktury", true);
            ColumnHide("p06", "Sposób płatności", true);
            ColumnHide("p07", "Termin płatności", true);
            ColumnHide("p08", "Kwota netto", true);
            ColumnHide("p09", "% vat", true);
            ColumnHide("p10", "Kwota VAT", true);
            ColumnHide("p11", "Kwota brutto", true);

            pocz_rap = "Początek raportu";
            kon_rap = "";
            raport = "RAPORTA3"; // Zestawienie faktur w okresie

            A90();

            selekcja = true;
            // Called now, A91 prints "Początek raportu" in p07; after pocz_rap becomes a blank
            // below, later calls print a blank there.
            A91();
            selekcja = false;

            Header(raport, 91); // Nagłówek
            Footer(raport, 92); // Podsumowanie

            t1 = Tabl("", "", "", "", "", "", "", "", "", "", "", "", "");

            pocz_rap = " ";

          
            TOrder = Tabl(0);
            TKumul = Tabl(0);        
            SqlSorti("t", TOrder, TKumul);

            // Until this line kon_rap is empty, so A92 prints an empty p08 line if called earlier.
            kon_rap = "Koniec raportu";

        }
    }
}
