/*
 * After a confirmation prompt, deletes a cost settlement through kraty_rozlicz_koszty_kas, shows
 * its result and refreshes the ZAR01SPECKOSZT grid and counters.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZAR01SPEC : AlgorBase
    {
        public void A61()
             
        {
            // An empty nazwa means name_table is none of the four handled codes, and then nothing
            // happens.
            nazwa = "";
            // Results are read by position in request order: 0 name_table, 1 id, 2 k_netto, 3
            // id_table.
            var id_table = ReadFieldOld(new[] { "name_table", "id", "k_netto", "id_table" });
            if (id_table[0]=="KOSZTOCYNK" ) nazwa = "cynkowania";
            else if (id_table[0] == "TRANSDOKLIENT") nazwa = "transportu do klienta";
            else if (id_table[0] == "TRANSDOOCYNK") nazwa = "transportu do ocynkowni";
            else if (id_table[0] == "TRANSZOCYNK") nazwa = "transportu z ocynkowni";
            if (nazwa != "")
            {
                k = ShowM("Czy skasować rozliczenie kosztów " + nazwa + " ?", "Kraty", 4, 1);
                // Only a return of 6 runs the deletion; anything else shows the cancellation
                // message.
                if (k == 6)
                {
                    SqlSetCommand(" SELECT kraty_rozlicz_koszty_kas(:_id::bigint,:_name_table::text,:_k_netto::numeric,:_id_koszt)");
                    SqlAddParameterT<long>("_id", id_table[1]);
                    SqlAddParameterT<string>("_name_table", id_table[0]);
                    SqlAddParameter("_k_netto", id_table[2]);
                    SqlAddParameterT<long>("_id_koszt", id_table[3]);
                    SqlOpenQuery();
                    // TI[0], the first selected value, becomes the message shown.
                    TI = ReadSelect();
                    ShowM(TI[0], "Kraty", 0);
                    GridRefresh("ZAR01SPECKOSZT");
                    RefreshCounters("ZAR01SPECKOSZT");
                }
                else
                {
                    ShowM("Funkcja anulowana.", "Kraty", 0, 0);
                }
            }
        }
    }
}
