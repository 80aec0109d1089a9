/*
 * Detaches the purchase invoice from the current correspondence item after a confirmation prompt
 * by clearing its invoice link, then refreshes the same two grids as the attach step.
 */
using QualaTro.Algor.A1;
using QualaTro.Algor;


namespace QualaTro.Algor.A1
{
    namespace Sekretariat
    {
        /// <summary>
        /// algor: kolejka/odłącz fakturę od korespondencji
        /// </summary>
        public class BSEKPODLACZ : AlgorBase
        {            
            /// <summary>
            /// pierwsza procedura algorytmu
            /// </summary>
            public void A00()
            {
                //ile wierszy?
                il = RecCount();
                if (il > 0) //jest coś wybrane
                {
                    Gr = ReadFieldMaster("id");
                    // Only the answer 6, marked Yes, runs the update; any other answer leaves the
                    // row unchanged.
                    y = ShowM("Czy odłączyć fakturę zakupową od korespondencji ?", "Sekretariat", 4);
                    if (y == 6) //Yes
                    {
                        //rozwiąż połączenie
                        SqlSetCommand(" UPDATE se_korespondencja_poz SET id_ks_faz = null WHERE id = :_id ");
                        SqlAddParameter("_id", Gr[0]);
                        SqlOpenDml();
                        GridRefreshMyForm("SEK01P");
                        GridRefresh("SEKPFZ");
                    }
                }
            }
        }
    }
}
