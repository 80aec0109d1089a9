/*
 * Sets up the heading of a plan-versus-execution report: it fills the report flags and titles,
 * runs the NAGLOWEK0 algorithm, then prints two rows of column captions.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : ReportBase
    {
        public void A91()
        {
            bool _rt = true;
            bool _rf = true;
            bool _rm = true;
            raport_strona = _rt;
            raport_move = _rm;
            raport_nazwa = "Preliminarz : Plan i Wykonanie";
            raport_selekcja = _rf;
            // The first subtitle is built from mcKala and rokKala.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            Draw("STR", hely, "Verdana", 9, 0, 0, 0, 0, 5, 35, 0);
            LineMove(1, 10);
            DruP(new string[] { "p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do" });
            // This row completes the column captions of the row above: Plan for the year,
            // Wykonanie for the month, then Wykonanie for the year.
            DruP("p22", kony, "", ToString(rokKala) + " r.", "m-c " + ToString(mcKala), ToString(rokKala) + " r.", "wykonania");

        }
    }
}
