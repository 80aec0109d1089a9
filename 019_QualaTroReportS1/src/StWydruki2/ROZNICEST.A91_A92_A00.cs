/*
 * Builds a report of balance-sheet versus tax differences. A00 resets the counters and calls A90,
 * then runs the ROZNICEST algorithm with selection switched on, registers algorithms 91 and 92 as
 * header and footer, and finally sorts table t1. A91 sets the title and flags, runs NAGLOWEK0, and
 * prints two heading rows.
 */
using QualaTro.Algor;
using System.Security.Principal;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class ROZNICEST : ReportBase
    {
        public void A91() /*NAGLOWEK0*/
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Różnice bilansowo/podatkowo";
            // The subtitle is the month and year taken from mcKala and rokKala.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);

            // Each array holds a row tag and eleven captions, so p02 prints a second line under
            // the same p01 columns.
            DruP(new string[] {"p01",
            "Lp",
            "Numer inw.",
            "Nabyto",
            "Przyjęto",
            "Wartość brutto", 
            "Umorzenie narast.",
            "Netto",
            "Amortyzacja",
            "Różnice nar.",
            "",
            "Stawka"});

            DruP(new string[] {"p02",
            "    ",
            "Nazwa",
            "     ",
            "        ",
            "Zm. wart. w roku", 
            "Zm. umorz. w roku",
            "     ",
            " mc      ",
            " Różnice mc",
            "",
            ""});
        }

        public void A92()
        {
        }

        public void A00() /*ROZNICEST*/
        {
            ColumnHide("p", 9);
            lp = 0;
            lg = 0;
            A90();
            // Selection stays on only while the ROZNICEST algorithm runs.
            selekcja = true;

            RunAlgor("ROZNICEST", 91);

            selekcja = false;

            { int algor = 91; Header("ROZNICEST", algor); }
            { int algor = 92; Footer("ROZNICEST", algor); }
            TOrder = Tabl(22);
            TKumul = Tabl(3, 0);
            // Table t1 is sorted using the TOrder and TKumul tables built just above.
            SqlSorti("t1", TOrder, TKumul);
        }

    }
}
