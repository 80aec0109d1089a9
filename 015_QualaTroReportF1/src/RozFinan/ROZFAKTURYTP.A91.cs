/*
 * Sets up the heading of the invoice summary by payment due date: report flags, a title that
 * depends on syntet, a month-year subtitle, the selection text, and two header lines. The
 * synthetic and analytic branches pass DruP the same "p21" and "p22" keys and the same number of
 * columns, so only the captions differ.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Report.F1;

namespace QualaTro.Report.F1.RozFinan
{
    /// <summary>
    /// Zestawienie faktur wg terminów płatności
    /// </summary>
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;			//wydruk zawieszony;
            if (syntet)				//wydruk syntetyczny
                raport_nazwa = "Zestawienie wg terminów płatności";
            else						//wydruk analityczny
                raport_nazwa = "Zestawienie faktur wg terminów płatności";

            // The subtitle comes from the calendar month and year in mcKal and rokKal; the second
            // subtitle line stays empty.
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;										//raport z selekcją;

            //--------------------------1-linia pod selekcją----------------------
            RunAlgor("NAGLOWEK0");
            // Prints the selection criteria held in Kryteria, in 11-point Verdana.
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 60, 29, 0);	//opis selekcji
            //--------------------------2-linia nagłówka -------------------------
            if (syntet == true)	//syntetyczny
            {
                // In synthetic mode the date and number columns get blank captions, so only
                // balance, account and contractor captions appear.
                DruP("p21", "", "", "", "", "", "", "", "        ", "$$", "Saldo", "Konto", "Kontrahent");
                DruP("p22", "NZ", "   ", "  ", "   ", "", "          ", "    ", "        ", "  ", "faktury", "", "");
            }
            else
            {
                DruP("p21", "", "", "", "", "", "", "", "Termin", "$$", "Saldo", "Konto", "Kontrahent");
                // In analytic mode every column gets a caption, including year, month, register,
                // c_za, invoice number, description and due date.
                DruP("p22", "NZ", "Rok", "Mc", "Rej", c_za, "Nr faktury", "Opis", "płatności", "  ", "faktury", "     ", "            ");
            }
        }
    }
}
