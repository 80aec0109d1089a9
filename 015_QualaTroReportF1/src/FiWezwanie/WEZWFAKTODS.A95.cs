/*
 * Prepares the listing of sent payment summonses: sets report flags and title, runs a header
 * chosen by orientation, then prints a two-row column heading.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : ReportBase
    {
        public void A95()
        {
            raport_strona = true; raport_move = true;
            raport_nazwa = "Zestawienie wysłanych wezwań do zapłaty";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // Any orientation other than 1 gets NAGLOWEK0.
            if (orientacja == 1) // poziomo
            {
                    RunAlgor("NAGLOWEK1");	//   NAGLOWEK1
            } else
            {
                    RunAlgor("NAGLOWEK0");	//   NAGLOWEK0
            }
            LineMove(1, 5);

            // Each caption continues in the same position of the next row; the empty fifth entry
            // leaves one column untitled.
            DruP( new string[] { "w21", "Numer   ",	"Nr    ",	"Nazwa           ","",	"Kwota ",	"Kwota  ",	"Data   ",	"Data   ",	"Uwagi"});
            DruP( new string[] { "w22", "wezwania",	"kontr.",	"i adres odbiorcy","",	"faktur",	"odsetek",	"wysyłki",	"powrotu",	"     " });
        }
    }
}
