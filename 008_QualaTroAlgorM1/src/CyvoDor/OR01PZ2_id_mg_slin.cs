/*
 * Looks up the selected goods record by its id and copies its name, unit of measure and VAT ids
 * into the order line's fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01PZ2_id_mg_slin : AlgorBase
    {
        #region OR01.ZD-id_mg_slin:Ustawienie wartości_pozycji_zamówienia_poprzez_wskazanie_towaru
        public void A03()
        {
            TGr = ReadField("id_mg_slin");
            // With no goods id set, nothing is queried and the existing field values stay as they
            // are.
            if (!IsEmpty(TGr[0]))
            {
                // fill fields 'nazwa', 'id_mg_jmiar', 'id_sl_vat' via SQL by 'id_mg_slin'

                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :id_s ");
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery();

                TSl = ReadSelect();

                // Indexes follow the SELECT column order: 0 is nazwa, 1 is id_mg_jmiar, 2 is
                // id_sl_vat.
                SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1], "id_sl_vat", TSl[2]);
            }
        }
        #endregion OR01.ZD-id_mg_slin:Ustawienie wartości_pozycji_zamówienia_poprzez_wskazanie_towaru
    }
}
