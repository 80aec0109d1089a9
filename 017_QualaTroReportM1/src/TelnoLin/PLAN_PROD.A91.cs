/*
 * Prints the page header of the production plan report in a fixed order: the "NAGLOWEKKRA"
 * algorithm, a horizontal rule, a title built from the start and end month and year, then two
 * heading rows. The first heading row names the weekdays plus total and description columns. The
 * second gives the unit for each column, chosen by c_wersja.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PLAN_PROD : Algor.ReportBase
    {
        public void A91()
        {
            // The named algorithm runs before anything else here, so its output comes above the
            // rule and title.
            RunAlgor("NAGLOWEKKRA", 1);
            Draw("LIN", 7, 30, 287, 30, 0, 0, 0, 1);
            // Equal start and end months give a single-month title, otherwise a range title. Both
            // months and years are compared, so the same month in different years gets the
            // range title.
            if (mcKala == mcKalb && ToInt(rokKala) == ToInt(rokKalb)) {
                // Months are left-padded with "0" to two characters, for example 3 becomes "03".
                // mc_a and mc_b keep the padded text, while MiesiacRok receives them converted
                // back to integers.
                mc_a = PadLeft(ToString(mcKala), 2, "0");
                tytul = "Plan produkcji na " + MiesiacRok(ToInt(mc_a), ToInt(rokKala));
            } else {
                mc_a = PadLeft(ToString(mcKala), 2, "0");
                mc_b = PadLeft(ToString(mcKalb), 2, "0");
                tytul = "Plan produkcji od " + MiesiacRok(ToInt(mc_a), ToInt(rokKala)) + " do " + MiesiacRok(ToInt(mc_b), ToInt(rokKalb));
            }
            LineMove(1, 27);
            DruP("p01", tytul);
            LineMove(1, 14);
            // The "d01" row has ten labels: seven weekdays, a week total and "Opis". Trailing
            // spaces inside labels are passed as part of the text.
            DruP(
                "d01",
                "Poniedziałek",
                "Wtorek",
                "Środa",
                "Czwartek",
                "Piątek",
                "Sobota",
                "Niedziela ",
                "Razem       ",
                "Opis"
                );
            // c_wersja selects the units for the "d02" row: 2 gives "[kg]" and 3 gives "[szt]".
            if(c_wersja == 2) {
                DruP(
                        "d02",
                        " [kg]  ",
                        " [kg] ",
                        " [kg] ",
                        " [kg]  ",
                        " [kg]  ",
                        " [kg]  ",
                        " [kg]  ",
                        "tydzień [kg]",
                        "    "
                    );
            }
            else if (c_wersja == 3) {
                DruP(
                        "d02",
                        " [szt] ",
                        " [szt] ",
                        "[szt] ",
                        "[szt] ",
                        " [szt] ",
                        " [szt] ",
                        " [szt] ",
                        "tydzień [szt]",
                        "    "
                    );
            }
            else {
                // Any other c_wersja value, including unexpected ones, falls through to "[m2]".
                DruP(
                        "d02",
                        " [m2]  ",
                        " [m2] ",
                        " [m2] ",
                        " [m2]  ",
                        " [m2]  ",
                        " [m2]  ",
                        " [m2]  ",
                        "tydzień [m2]",
                        "    "
                    );
            }
        }
    }
}
