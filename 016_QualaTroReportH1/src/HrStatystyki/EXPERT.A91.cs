/*
 * Sets the report's flags, name and month-year subtitle from amc and arok, runs the NAGLOWEK1
 * algorithm, then passes a column heading row to DruP.
 */
using QualaTro.Algor;
using System.Windows.Forms;


namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class EXPERT: ReportBase
    {

        public void A91()
        {

            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Eksport do EXPERTA";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(amc, arok);
            // Only the first subtitle part carries text; the second is cleared.
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK1", 0);

            // The array starts with "p21", followed by the twelve column captions.
            DruP(new string[] { "p21", "Lp.", "Pesel", "Nazwisko i imię pracownika", "Etat", "Zatr od", "Dni", "Emerytalna", "Rentowa", "Chorobowa", "Wypadkowa", "Fp", "Fgśp" });

        }
    }
}
