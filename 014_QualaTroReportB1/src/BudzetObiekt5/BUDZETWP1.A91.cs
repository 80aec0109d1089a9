/*
 * Prints the report's opening section. It sets page, move and selection flags, runs the NAGLOWEK0
 * algorithm, and prints a legend of abbreviations. It then prints header tables chosen by the
 * plan, execution and summary-only flags.
 */
using QualaTro.Algor;

using QualaTro.Report.B1;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);

            DruP("w01", "Legenda :",
                "Fin. = Finansowanie",
                "O = oddział",
                "Zl = zlewnia",
                "NW = nadzór wodny",
                "K-3 = koszty 3 znaki",
                "K-5 = koszty 5 znaków",
                "");

            DruT("p21", TNag1);
            // Outside plan mode a second header row, p22, is added.
            if (!b_plan)
                DruT("p22", TNag2);

            if (!onlysum)
            {
                DruT("p23", TNag3);

                // Plan mode takes precedence, so the g21 header appears only when b_plan is false.
                if (b_plan)
                {
                    LineMove(-1, "f21");
                    DruT("f21", TNagP);
                }
                else if (b_wykon_BO || b_plan_wykon_BO)
                {
                    LineMove(-1, "g21");
                    DruT("g21", TNagB);
                }
            }
            else
            {
                DruT("p23", TNag3);

                LineMove(-1, "p23");
                // In summary-only mode, p23 is printed and then given 26 empty values under the
                // same key.
                DruP("p23",
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    "", "", "", "", "", "", "", "", "", "", "");
            }
        }
    }
}
