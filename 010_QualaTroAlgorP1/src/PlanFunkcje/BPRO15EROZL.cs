/*
 * Asks for confirmation, then calls the database function plan.rozliczenie_bparch with the
 * calendar year and month and the working year and month, refreshes the PRO15E grid and reports
 * completion.
 */
namespace QualaTro.Algor.P1.PlanFunkcje {
    using QualaTro.Algor.P1.PlanFunkcje;

    public class BPRO15EROZL : AlgorBase {
        public void A00() {
            rk = rokKal;
            mk = mcKal;
            r = rok;
            m = mc;
            y = ShowM("Czy rozliczyć projekty w miesiącu " + MiesiacRok(mk, rk) + " ? ", "Komunikat", 4);
            // Nothing is run unless ShowM returns 6.
            if (y == 6) {
                // Parameters are bound by name, so the order of the SqlAddParameter calls need not
                // follow the placeholders.
                SqlSetCommand("select plan.rozliczenie_bparch(:rk::smallint, :mk::smallint, :r1::smallint, :m1::smallint)", 0);
                SqlAddParameter("r1", r);
                SqlAddParameter("m1", m);
                SqlAddParameter("rk", rk);
                SqlAddParameter("mk", mk);
                SqlOpenDml();
                GridRefreshMyForm("PRO15E");
                ShowM("Rozliczanie zakończone", "Komunikat", 0);
            }
        }
    }
}
