/*
 * Remembers a record's tow_usl value, then, when that value has changed or the record is new,
 * looks up a warehouse and stock item through the produkcja.oferty_mag database function and fills
 * in fields from that stock item. A01 must run before A03, because A03 compares against the value
 * A01 stored in TT1.
 */
using System.Linq;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_tow_usl : AlgorBase
    {
        public void A01()
        {
            TT1 = (TT1 = (object[])ReadField("tow_usl"));
        }


        public void A03()
        {
            newr = ((bool?)(IsNewRecord()));
            TT2 = (TT2 = (object[])ReadField("tow_usl"));
            // On an existing record whose tow_usl is unchanged, nothing below runs, so the
            // dependent fields are left as they are.
            if ((!Equals(TT1[0], TT2[0])) || newr)
            {
                T = (T = (object[])ReadFieldMaster("rodzaj"));
                T2 = (T2 = (object[])ReadField("nazwa"));
                T1 = (T1 = (object[])ReadField2("tow_usl"));
                // Element 1 of the function result is saved as the warehouse id and element 2 as
                // the stock item id, even when they are empty.
                SqlSetCommand(" SELECT (produkcja.oferty_mag(:t::text,:r::text))[1],(produkcja.oferty_mag(:t::text,:r::text))[2] ", 0);
                SqlAddParameterT<string>("t", T1[0]);
                SqlAddParameterT<string>("r", T[0]);
                SqlOpenQuery();
                MAG = (MAG = (object[])ReadSelect(0));
                SaveField("id_mg_magazyny", MAG[0], "id_mg_slin", MAG[1]);
                if (!IsEmpty(MAG[1]))
                {
                    // The fourth column falls back to 0 when no v_kpr row has opera '1'.
                    s1 = @" SELECT nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0)
            			FROM mg_slin
            			WHERE id = :idd
            			";
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>("idd", MAG[1]);
                    SqlOpenQuery();
                    TNaz = (TNaz = (object[])ReadSelect(0));
                    // The stock item's name is copied only into a blank nazwa.
                    if (IsEmpty(T2[0]))
                    {
                        SaveField("nazwa", TNaz[0]);
                    }

                    if (T1[0] == "T")
                    {
                        SaveField("id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);
                    }
                }
            }
        }
    }
}
