/*
 * Recomputes ilosc by binding four read field values to the database function kraty.ilosc and
 * saving its first returned value back into ilosc.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02SPECD_dlugosc : AlgorBase
    {
        public void A03()
        {
            T = ReadField(new string[] { "ilosc_szt", "dlugosc", "id_mg_slin", "ilosc" });
            SqlSetCommand(" SELECT kraty.ilosc("
                    + ":_ilosc_szt" + "::numeric,"
                    + ":_dlugosc" + "::numeric, "
                    + ":_id_mg_slin::bigint,"
                    + ":_ilosc" + "::numeric)");

            // T indexes follow the field-name order passed to ReadField, so reordering that array
            // shifts every binding.
            SqlAddParameterT<decimal>("_ilosc_szt", T[0]);
            SqlAddParameterT<decimal>("_dlugosc", T[1]);
            SqlAddParameterT<long>("_id_mg_slin", T[2]);
            SqlAddParameterT<decimal>("_ilosc", T[3]);

            SqlOpenQuery();
            SL = ReadSelect();
            SaveField("ilosc", SL[0]);
        }
    }
}
