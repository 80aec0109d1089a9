/*
 * Asks whether to create orders from offers and, only when ShowM returns 6, calls
 * kraty.create_zlec_from_oferty in the database, reloads the PRR02 combo and form grid, then
 * reports the outcome.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    using QualaTro.Algor;

    public class BPRR02FO : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy utworzyć nowe zlecenia z ofert ?", "Kraty", 4, 1);

            if (k == 6)
            {
                SqlSetCommand(" SELECT kraty.create_zlec_from_oferty() ");

                SqlOpenQuery();

                TLporz = ReadSelect();
                GridSetComboSelectMyForm("PRR02", "id_kro_zlec");

                GridRefreshForm("Kraty", "PRR02");
                
                // The completion message shows the first value that ReadSelect returned from the
                // function's result.
                ShowM("Generowanie zakończone\n " + ToString(TLporz[0]), "Kraty", 0, 2);
                
                // This second prompt is separate, so the local data refresh can be declined even
                // after generation succeeds.
                k2 = ShowM("Odświeżyć dane wykorzystane lokalnie ( kontrahenci, słowniki ) ?", "Kraty", 4, 1);

                if ( k2 == 6 )
                {
                    RefreshDTVRun();
                }
            }
        }
    }
}
