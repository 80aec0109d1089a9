/*
 * When id_mg_slin holds a value, reads that row of mg_slin and copies its columns into the
 * record's fields, resetting cena0 to zero.
 */
using QualaTro.Algor;
using System.Data.SqlTypes;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02F1POZ_id_mg_slin:AlgorBase
    {
        public void A03()
        {
        TGr = (object[])ReadField("id_mg_slin");
        			// With an empty id, no query runs and the fields keep their values.
        			if (!IsEmpty(TGr[0]))             
			{
                // The fifth column falls back to nazwa as text when usluga is null.
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat, pkwiu, coalesce(usluga,nazwa::text)" +
                              " FROM mg_slin" +
                              " WHERE id = :id_s ");
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery();
                TS = (object[])ReadSelect();

                // TS indexes follow the SELECT order, so the table's nazwa lands in nazwa2 and the
                // coalesced fifth column in nazwa.
                SaveField("nazwa2", TS[0], "id_mg_jmiar", TS[1], "id_sl_vat", TS[2], "pkwiu", TS[3], "cena0", 0.0, "nazwa", TS[4]);

            }
        }
    }
}
