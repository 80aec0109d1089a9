
/*
 * Asks for confirmation, then calls a database function that generates material prices for the
 * master's master record id, and refreshes the PRR02SPECC grid.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR02SPECCG : AlgorBase
    {
        public void A00()
        {
            TGr = (object[])ReadFieldMasterMaster(new string[1] { "id" });
            k = ShowM("Czy chcesz wygenerować ceny dla materiałów?", "Kraty", 4
                , 1);
            // Only a dialog result of 6 starts the generation.
            if (k == 6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT kraty.create_zlec_ceny_m_oz(:_id_kr_zlec, 'Z' :: text) ", 0);
                // TGr[0] is the single "id" value read from the master's master record.
                SqlAddParameter("_id_kr_zlec", TGr[0]);
                SqlOpenDml();
                GridRefresh("PRR02SPECC");
                ProgressStop();
            }
        }
    }
}
