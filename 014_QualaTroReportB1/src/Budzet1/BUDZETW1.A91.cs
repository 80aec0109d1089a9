/*
 * Sets the report flags and title, stores two month-year labels built from mcKala/rokKala and
 * mcKalb/rokKalb, runs NAGLOWEK1, then prints rows p21 and p22.
 */
using QualaTro.Algor;


namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW1 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Preliminarz : Wykonanie";
            raport_selekcja = true;
            raport_nazwa_rm1 = this.MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = this.MiesiacRok(mcKalb, rokKalb);
            RunAlgor("NAGLOWEK1", 0);
            DruP("p21", "Konto", "Opis", "SD", "ND", "LP", "sd", "nd", "lp", "Data", "Numer", "Konto  Opis", "Kwota", "P");
            // p22 takes kony plus twelve empty strings, the same thirteen values p21 takes after
            // its name.
            DruP("p22", kony, "", "", "", "", "", "", "", "", "", "", "", "");
        }
    }

}
