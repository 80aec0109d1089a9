using QualaTro.Report.F1;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    // [ Zestawienie obrotów i sald
    public partial class BKR05DRU2A : ReportBase
    {
        // [[ Stopka - suma strony i narastająco
        public void A92()
        {
            p = 1;
            // Prints the page totals; their order on the line is ts[2], ts[3], ts[0], ts[1], so
            // slots 2 and 3 come before 0 and 1.
            this.DruP("p08", "","","","","","","","","Strona razem","","","", ts[2], ts[3], ts[0], ts[1]);
            this.DruP("p08", "", kon_rap, "", "", "", "", "", "","Narastająco razem","", "", "", tr[2], tr[3], tr[0], tr[1]);
            // Page totals are reset only after both lines print, so the next page starts from zero
            // while tr keeps accumulating.
            ts = Tabl(0m,0m,0m,0m);
        }
        // ]] Stopka - suma strony i narastająco

        // [[ Zestawienie obrotów i sald - ogólne
        /// <summary>
        /// Zestawienie obrotów i sald - ogólne
        /// </summary>
        public void A00()
        {
            sum = 0;
            il_kp = 0;
            il_kw = 0;
            il_poz = 0;
            pocz_rap = "Początek wyciągu";
            kon_rap = "";
            ts = Tabl(0m,0m,0m,0m);
            tr = Tabl(0m,0m,0m,0m);
            tobr = Tabl(0m,0m,0m,0m);

            raport = "BKR05DRU2A";
            A90();
            this.Header(raport, 91);
            this.Footer(raport, 92);
            // pocz_rap is cleared only after A90 and the header/footer setup, so "Początek
            // wyciągu" is seen only by that setup.
            pocz_rap = "";
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            this.SqlSorti("t", TOrder, TKumul);
            // kon_rap is set after sorting, so footers printed before this point show an empty
            // end-of-statement label.
            kon_rap = "Koniec wyciągu";
        }
        // ]] Zestawienie obrotów i sald - ogólne
    }
    // ]
}
