/*
 * Builds the heading, start and end handling for this part of the report. A00 resets state and
 * runs A90. It then calls A91 with selekcja set, registers header and footer codes, and passes
 * ordering and accumulation tables to SqlSorti. A91 sets report flags and titles, passes poc_rap
 * to DruP and then clears it, and outputs two heading rows. A92 passes kon_rap to DruP.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup {
    public partial class RAPORTA10 : ReportBase {
        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie faktur wg Kontrahenta";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK0");
            DruP("p07", poc_rap);
            // Cleared after use, so any later A91 call passes an empty start text to "p07".
            poc_rap = "";
            LineMove(1, 2);
            DruP(
                "p02",
                "K/P",
                "NIP",
                "Nr",
                "Data",
                "Termin",
                "Lp",
                "Kwota",
                "%",
                "Kwota",
                "Kwota",
                "Komórka",
                "Opis",
                "");
            // Second heading row pairs with the first column by column, for example "Kwota" over
            // "netto".
            DruP(
                "p01",
                " ",
                " ",
                "faktury ",
                "faktury",
                "płatności",
                "fak",
                "netto",
                "VAT",
                "VAT",
                "brutto",
                "organiz.",
                "faktury",
                "");
        }

        public void A92() {
            DruP("p08", kon_rap);
        }

        public void A00() {
            nazwa_kontr = "";
            p1 = 0;
            ColumnHide("p", 0);
            raport = "RAPORTA10";
            poc_rap = "Początek raportu";
            A90();
            // selekcja is true only for the duration of this A91 call.
            selekcja = true;
            A91();
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            // kon_rap stays empty until SqlSorti returns, so any earlier A92 call passes an empty
            // string.
            kon_rap = "";
            TOrder = Tabl(1);
            TKumul = Tabl(15, 0);
            SqlSorti("t", TOrder, TKumul);
            poc_rap = "";
            kon_rap = "Koniec raportu";
        }
    }
}
