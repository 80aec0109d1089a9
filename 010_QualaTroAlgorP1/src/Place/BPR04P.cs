/*
 * Reads the "rodzaj" field and, for the current year and month, stops with a message if that month
 * is archived. Otherwise it asks for confirmation and runs the database function
 * place.pozyczki_zpl_all with year, month and that value, then refreshes the PR04 grid.
 */
namespace QualaTro.Algor.P1.Place
{
    public class BPR04P : AlgorBase
    {
        public void A00()
        {
            this.r = this.rokKal;
            this.m = this.mcKal;

            this.T = this.ReadField(new[] { "rodzaj" });

            // An empty first field value ends the method silently, with no message.
            if (!this.IsEmpty(this.T[0]))
            {
                this.TN = this.RMKalArchiw(this, "P1", r, m);
                if (this.TN)
                {
                    ShowM("W archiwalnym miesiącu nie można przepisywać", "Płace", 0, 2);
                    return;
                }

                this.k = ShowM(
                    "Czy wykonać przypisanie z list płac do pożyczek za " + this.MiesiacRok(this, m, r) + " ?",
                    "Płace", 4, 1);

                // Only reply code 6 runs the function; any other reply changes nothing.
                if (this.k == 6)
                {
                    ProgressStart();

                    SqlSetCommand(
                        " SELECT place.pozyczki_zpl_all(:_rok::int2,:_mc::int2,:_rodzaj::varchar) ", 0
                    );

                    // The query casts year and month to int2, so both must fit that type.
                    SqlAddParameter("_rok", this.r);
                    SqlAddParameter("_mc", this.m);
                    SqlAddParameter("_rodzaj", this.T[0]);

                    SqlOpenDml();

                    ProgressStop();
                    // Refreshing after the call shows the rows the function wrote.
                    GridRefresh("PR04");
                    ShowM("Przepisanie zakończone", "Płace", 0, 0);
                }
            }
        }
    }
}
