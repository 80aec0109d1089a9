/*
 * Prepares the report header: sets the title, paging and selection flags, overrides the first
 * subtitle for four 2018 period codes of one company, runs a header algorithm chosen by
 * orientation, then emits three header lines through DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
    {
    public partial class ZOISZL3D:ReportBase
        {
        public void A91()
            {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "* Zestawienie obrotów i sald *";

            // Runs after the default title, so this company's title replaces it.
            if (idfirm == "REA") raport_nazwa = "Synthetic account /Zestawienie obrotów i sald/ ";

            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;

            // The four checks differ only in mca, so at most one replaces the copied nazwa_rm1;
            // for example, roka 2018, mca 103 and "WPK" picks the third text.
            if (
                roka == 2018 &&
                mca == 101 &&
                idfirm == "WPK"
                ) raport_nazwa_rm1 = " Bilans zamknięcia " + roka.ToString() + " r.";

            if (
                roka == 2018 &&
                mca == 102 &&
                idfirm == "WPK"
                ) raport_nazwa_rm1 = " Korekta bilansu " + roka.ToString() + " r.";


            if (
                roka == 2018 &&
                mca == 103 &&
                idfirm == "WPK"
                ) raport_nazwa_rm1 = " Bilans zamknięcia po korektach " + roka.ToString() + " r.";

            if (
                roka == 2018 &&
                mca == 104 &&
                idfirm == "WPK"
                ) raport_nazwa_rm1 = " Przekształcenie bilansu zamknięcia " + roka.ToString() + " r.";


            raport_selekcja = true;
            // Any orientation other than 1 runs "NAGLOWEK0".
            if (orientacja == 1)
                RunAlgor("NAGLOWEK1", 0);
            else
                RunAlgor("NAGLOWEK0", 0);

            il_linii = 0;
            DruP("p11", beg_rap, "", tk[4], tk[5], tk[6], tk[7], tk[8], tk[9], tk[10], tk[11]);
            
            // Changed only after "p11" has printed the previous beg_rap.
            beg_rap = "z przeniesienia";
            DruP("p21", "Konto", "Nazwa konta", "Bilans", "otwarcia", "Obroty", "m-ca", "Obroty", "roczne", "Saldo", "");
            // The second header row splits each column pair into Wn and Ma.
            DruP("p22", "     ", "           ", "Wn", "Ma", "Wn", "Ma", "Wn", "Ma", "Wn", "Ma");
            }
        }

    }
