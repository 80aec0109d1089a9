/*
 * Builds a report of purchase invoices grouped by purchase register. A00 sets column visibility,
 * zeroes the net, VAT and gross totals, and calls A90. It then calls A91 once with selekcja on,
 * passes 91 and 92 to Header and Footer, and sorts using the order and accumulation tables. A91
 * prints the title, the period range and two heading rows, and A92 prints whatever text kon_rap
 * holds. A00 changes the shared fields poc_rap and kon_rap between these calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    /// <summary>
    /// Zestawienie faktur wg rejestrów zakupu
    /// </summary>
    public partial class RAPORTA7 : ReportBase
    {

        /// <summary>
        /// Zestawienie faktur wg rejestrów zakupu                                                  
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie faktur wg rejestrów zakupu";
            raport_selekcja = true;
            // The range labels are built from mcKala/rokKala and mcKalb/rokKalb.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK1", 0);
            DruP("p07", poc_rap);
            LineMove(1, 2);
            DruP("p02", "Rejestr", "Numer", "Lp.", "K/P", "NIP", "Nazwa", "Fak-F", "Sp ", "Nr", "Data", "Termin", "Kwota", "Kwota", "Kwota", "Opis");
            DruP("p01", "zakupu", "dowodu", "fak", " ", " ", " ", "Kor-K", "pł.", "faktury ", "faktury", "płatności", "netto", "VAT", "brutto", "");
        }

        /// <summary>
        /// Zestawienie faktur wg rejestrów zakupu                                                  
        /// </summary>
        public void A92()
        {
            DruP("p08", kon_rap);

        }

        public void A00()
        {

            // banulow is set to true only when it is empty, so a value set earlier is kept.
            if (IsEmpty(banulow))
            {
                banulow = true;
            }
            ColumnHide("p00", "Rejestr zakupu", true);
            ColumnHide("p01", "Numer dowodu", true);
            ColumnHide("p02", "Lp faktury", true);
            ColumnHide("p03", "K/P", true);
            ColumnHide("p04", "Nip", true);
            ColumnHide("p05", "Nazwa", true);
            ColumnHide("p06", "Rodzaj - Faktura/Korekta", true);
            ColumnHide("p07", "Sposób płatności", true);
            ColumnHide("p08", "Numer faktury", true);
            ColumnHide("p09", "Data faktury", true);
            ColumnHide("p10", "Termin płatności", true);
            ColumnHide("p11", "Kwota netto", true);
            ColumnHide("p12", "Kwota VAT", true);
            ColumnHide("p13", "Kwota brutto", true);
            // The description column is the only one passed false; the other fourteen get true.
            ColumnHide("p14", "Opis", false);
            sum_netto = 0;
            sum_vat = 0;
            sum_brutto = 0;
            sumk_netto = 0;
            sumk_vat = 0;
            sumk_brutto = 0;
            raport = "RAPORTA7";
            A90();
            poc_rap = "Początek raportu";
            kon_rap = "";
            selekcja = true;
            // A91 runs here with selekcja true and poc_rap holding the start text, and both are
            // reset afterwards.
            A91();
            selekcja = false;
            Header(raport, 91);
            Footer(raport, 92);
            poc_rap = "";
            TOrder = Tabl(0);
            TKumul = Tabl(4, 0);
            SqlSorti("t", TOrder, TKumul);
            // kon_rap is empty until after sorting, so A92 prints "Koniec raportu" only when it is
            // called after this point.
            kon_rap = "Koniec raportu";

        }

    }
}
