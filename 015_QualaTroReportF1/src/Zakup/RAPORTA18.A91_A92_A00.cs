/*
 * Produces an invoice listing in one of two versions chosen by awariant, "W" or "I". A00 is the
 * entry point: it resets the stored values, stops with a message if no version is chosen, hides
 * three columns, calls A90, and runs A91 once while selekcja is true. It then registers A91 as the
 * header and A92 as the footer and starts the sorted query on "t". A91 and A92 print whatever
 * poc_rap and kon_rap hold when they run.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : ReportBase
    {
        object fak_old;
        object sum_poz;

        public void A91()
        {

            raport_strona = true;
            raport_move = true;

            // If awariant is neither "W" nor "I", raport_nazwa keeps its earlier value and no
            // heading rows are printed.
            if (awariant == "W") raport_nazwa = "Zestwienie faktur RZGW wydatki";
            else if (awariant == "I") raport_nazwa = "Zestwienie faktur RZGW inwestycje";

            RunAlgor(@"NAGLOWEK1", 0);

            DruP("p07", poc_rap);
            LineMove(1, 2);
            if (awariant == "W")
            {
                // Rows print top to bottom as p03, p02, p01, giving one cell per column, so every
                // row must keep the same cell order.
                DruP("p03","    ","   ","   ","   ","     ","     ", "GŁÓWKA FAKTURY", "     ","",   "     ","     ",   "     ",  "        ","       ", "       ", "POZYCJE", "       ","      ",  "     ","          ", "    ");
                DruP("p02", "Rej.", "Lp.",  "K/P", "NIP", "Nazwa", "Fak-F", "Nr", "Sp.  ", "Data",  "Kwota", "Kwota", "Kwota", "Paragraf","Rodzaj ", "Rodzaj ", "Nr     ","Nr     ","Nr    ", "Konto", "Budż. zad.","Kwota");
                DruP("p01", "zak.", "fak"," ", " ", " ", "Kor-K",   "faktury       ",  "zapł.",   "faktury", "netto", "VAT", "brutto", "        ", "działa.", "kosztów", "inspek.", "obiektu", "tematu", " '4' ", "zadanie   ", "pozycji");
            }
            else if (awariant == "I")
            {
                DruP("p03", "    ", "   ", "   ", "   ", "     ", "     ", "GŁÓWKA FAKTURY", "     ", "", "     ", "     ", "     ", "        ", "        ", "        ", "POZYCJE", "       ", "         ", "        ", "   ", "       ");
                DruP("p02", "Rej.", "Lp.", "K/P", "NIP", "Nazwa", "Fak-F", "Nr", "Sp.  ", "Data", "Kwota", "Kwota", "Kwota", "Zad.    ", "Komórka  ", "Rodzaj ", "Rodz.  ", "Kod    ", "Kod      ", "Rodzaj  ", "???", "Kwota  ");
                DruP("p01", "zak.", "fak", " ", " ", " ", "Kor-K", "faktury       ", "zapł.", "faktury", "netto", "VAT", "brutto", "inwesty.", "organiza.", "kosztów", "nakl.  ", "obiektu", "wykonawcy", "wykonan.", "   ", "pozycji");
            }
        }

        public void A92()
        {
            DruP("p08", kon_rap);
        }

        public void A00()
        {
            // Reset before the empty-version check, so the total is zero even when the report
            // stops early.
            sum_poz = 0;

            if (IsEmpty(awariant))
            {
                ShowM("Nie wybrano wersji Wydatki\\Inwestycje.\n Raport nie może być wykonany.", "Komunikat", 0);
                return;
            }

            ColumnHide("p04", "Nazwa kontrahenta", false);
            ColumnHide("p07", "Sp. zapł", false);
            ColumnHide("p08", "Data faktury", false);

            fak_old = 0;
            raport = "RAPORTA18";
            A90();

            poc_rap = "Początek raportu";
            kon_rap = "";

            selekcja = true;
            A91();
            selekcja = false;

            Header(raport, 91);
            Footer(raport, 92);

            // Cleared after the first A91 call, so later headers print an empty p07 line instead
            // of the start text.
            poc_rap = "";

            // Both tables come from Tabl(0) and are passed to SqlSorti as its order and cumulation
            // settings.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

            // Set only after the query starts, so A92 prints the end text only when it runs after
            // this point.
            kon_rap = "Koniec raportu";
        }



    }
}
