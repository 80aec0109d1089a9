/*
 * Asks the user to confirm, then calls kraty.oferta_transport with the current record's id, shows
 * the first value of the returned row as a message and refreshes the PRR01 counters.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01DODT : AlgorBase
    {
        public void A00()
        {
            R = (object[])ReadField("id");
            k = ShowM("Czy wygenerować dodatek dla transportu?", "Kraty", 4, 1);

            // Only a ShowM result of 6 runs the query; any other answer does nothing.
            if(k == 6)
            {
                SqlSetCommand(@" SELECT kraty.oferta_transport(:_id::bigint); ");
                SqlAddParameter(":_id", R[0]);

                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                ShowM(KOM[0], "Komunikat");
                RefreshCounters("PRR01");
            }
        }
    }
}
