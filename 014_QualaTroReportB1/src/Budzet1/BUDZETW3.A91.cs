/*
 * Prepares a report heading: sets the title and display flags, builds a two-month period label,
 * runs the NAGLOWEK1 algorithm, then prints one of two two-row column headers chosen by
 * kontrola_nag.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW3 : ReportBase
    {
        /// <summary>
        /// Dynamic flag, null at the start, that A91 reads after RunAlgor to pick the header
        /// layout.
        /// </summary>
        private dynamic kontrola_nag = null;

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Koszty transportu - samochody wg. KZB";
            raport_selekcja = false;

            // With a month count, the period ends at mcKala and starts il_mc months earlier in
            // rokKala, e.g. mcKala 6 and il_mc 2 give months 4 to 6; otherwise the A and B dates
            // are used.
            if (il_mc != 0)
            {
                raport_nazwa_rm1 = MiesiacRok(mcKala  - il_mc, rokKala);
                raport_nazwa_rm2 = MiesiacRok(mcKala, rokKala);
            }
            else
            {
                raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
                raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            }

            // Runs before the check below, so the header choice sees kontrola_nag as it stands
            // after this call.
            RunAlgor("NAGLOWEK1",0);

            if (kontrola_nag)
            {
                // Each DruP array starts with a row key, then the cell texts; p21 and p22 stack
                // into one header.
                DruP(new string[] { "p21", "Lp.", "Analityka", "Opis - numer", "M-c obliczeniowy", "Narastajaco", "M-c obliczeniowy", 
                                              "Narastająco", "Limit ", "Limit", "Przekr.", "Przekr."});
                DruP(new string[] { "p22", "", "          ", "rejestracyjny", "kwota", "kwota", "ilość           ", 
                                                       "ilość", "kwota", "ilość", "kwota", "ilość" });
            }
            else
            {
                // Header with the t01/t02 row keys, used when kontrola_nag is false.
                DruP(new string[] { "t01", "SD", "Nr   ", "K/B", "Nr.    ", "Konto" });
                DruP(new string[] { "t02", "", "dowodu", "   ", "raportu", ""});            
            }
            
         }

     }    
}
