/*
 * Builds the headings of a plan-versus-execution report: it sets the inherited raport_ options and
 * titles, runs the NAGLOWEK0 algorithm, then sends two column-heading rows, p21 and p22, to DruP,
 * with the column layout picked by the value of rap.
 */
namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT5 : Algor.ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie planu i wykonania " + tyt;
            raport_selekcja = true;
            // The first subtitle comes from MiesiacRok applied to mcKala and rokKala; the second
            // subtitle is cleared.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";


            RunAlgor("NAGLOWEK0", 0);

            // rap is compared as text, so only "1" to "4" print column headings, and since the
            // values differ at most one branch runs.
            if (ToString(rap) == "1")
            {
                DruP("p21", "Obiekt", "Poz.", "Nazwa", "Plan", "Wykonanie", "Pozostało", " ", " ", " ", " ", " ", "Data term.", "S");
                // Each p22 entry continues the p21 label in the same column, so "Pozostało" over
                // "do wykonania" reads as one heading.
                DruP("p22", "", "", "", "", "", "do wykonania", "", "", "", "", "", "wykonania", "");
            }
            if (ToString(rap) == "2")
            {
                DruP("p21", "Obiekt", "Poz.", "Nazwa", "Plan", "Wykonanie", "Wykonanie", "Pozostało");
                // Layout 2 splits execution into month and cumulative columns and has no date or S
                // column.
                DruP("p22", "", "", "", "", "    mc   ", " narast. ", "do wykonania");
            }
            if (ToString(rap) == "3")
            {
                DruP("p21", "Obiekt", "Poz.", "Nazwa", "Plan", "Plan", "Wykonanie", "Wykonanie", "Pozostało do", "Pozostało do", "", "", "Data term.", "S");
                // Layout 3 splits plan, execution and remaining into koszty and sprzedaż columns
                // and keeps the date and S columns.
                DruP("p22", "", "", "", "koszty", "sprzedaż", " koszty ", "sprzedaż", "wykon.koszty", "wykon.sprzedaż", "", "", "wykonanaia", "");
            }

            if (ToString(rap) == "4")
            {
                DruP("p21", "Obiekt", "Poz.", "Nazwa", "Plan", "Plan", "Wykonanie mc", "Wykonanie mc", "Wykonanie", "Wykonanie", "Pozostało", "Pozostało");
                // Layout 4 adds month execution columns for koszty and sprzedaż but has no date or
                // S column.
                DruP("p22", "", "", "", "koszty", "sprzedaż", "koszty", "sprzedaż", " koszty ", "sprzedaż", "do wyk.koszty", "do wyk. sprzedaż");
            }

        }
    }
}
