/*
 * Asks to confirm adding double persons for the year set in the PA11 toolbar, then runs a database
 * function for that year, refreshes the grid and reports the count.
 */
namespace QualaTro.Algor.P1.Place
{
    public class BPA11DDOP : AlgorBase
    {

        public void A00()
        {
            _rok = ToInt(GetToolStripValue("PA11", "PA11_rok"));
            z = ShowM("Czy dopisać podwójne osoby za rok " + ToString(_rok) + " ?", "Płace", 4, 1);

            // Only answer code 6 runs the insert; any other code reports cancellation.
            if (z == 6)
            {
                ProgressStart();
                // The cast hands the year to the PostgreSQL function as smallint.
                SqlSetCommand(@" SELECT place.dopisz_wykl(:_rok::smallint) ");
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                IL = ReadSelect();
                GridRefresh("PA11");
                // The first value the select returned is shown as the number added.
                ShowM("Dopisano " + ToString(IL[0]) + " osób.", "Płace", 0, 0);

                ProgressStop();
            }
            else
                ShowM("Dopisanie anulowano", "Płace", 0, 2);

        }
    }
}
