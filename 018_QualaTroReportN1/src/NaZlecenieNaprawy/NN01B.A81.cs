/*
 * Draws a header for the repair work-time and parts report, showing the title, the current page
 * number from nr_str, and the order and registration numbers from TNum.
 */
using QualaTro.Algor;
namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    public partial class NN01B : ReportBase
    {
        public void A81()
        {
            this.Draw("STR", "Zestawienie czasu pracy i części użytych w czasie naprawy pojazdu(sprzętu).", "Courier New", 9, 0, 0, 0, 0, 40, 10, 0);

            this.Draw("STR", "Strona: " + ToString(base.nr_str), "Courier New", 9, 0, 0, 0, 0, 240, 10, 0);

            // TNum must hold at least two entries before A81 runs, or these index reads throw.
            this.Draw("STR", "Zlecenie nr: " + base.TNum[0], "Courier New", 9, 0, 0, 0, 0, 40, 15, 0);

            this.Draw("STR", "Nr rejestracyjny: " + base.TNum[1], "Courier New", 9, 0, 0, 0, 0, 100, 15, 0);
        }
    }
}
