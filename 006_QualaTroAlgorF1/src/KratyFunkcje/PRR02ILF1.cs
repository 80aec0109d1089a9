/*
 * Asks whether to count materials per order and, if confirmed, runs the database function matching
 * the current panel name on the master record's id, then refreshes that panel's grid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR02ILF1 : AlgorBase
    {
        public void A00()
        {

            mpn = PanelName();

            TGr = ReadFieldMaster("id");

            k = ShowM("Czy chcesz zliczyć materiały po zleceniu?", "Kraty", 4, 1);

            // Only a ShowM result of 6 proceeds; any other answer changes nothing.
            if (k == 6)
            {
                ProgressStart();

                

                // Any other panel name still starts and stops the progress indicator but runs no
                // query.
                if (mpn == "PRR02IL")
                {
                    SqlSetCommand(" SELECT kraty.create_zlec_ilosc(:_id :: bigint) ");
                    // The first value read from the master "id" field is bound as long and cast to
                    // bigint in the SQL.
                    SqlAddParameterT<long>("_id", TGr[0]);
                    SqlOpenDml();
                    GridRefresh("PRR02IL");
                }
                else if (mpn == "PRR01IL")
                {
                    SqlSetCommand(" SELECT kraty.create_zlec_ilosc_oferta(:_id :: bigint) ");
                    SqlAddParameterT<long>("_id", TGr[0]);
                    SqlOpenDml();
                    GridRefresh("PRR01IL");
                }



                ProgressStop();
            }



        }
    }

}
