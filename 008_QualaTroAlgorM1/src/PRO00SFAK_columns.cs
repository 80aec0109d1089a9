/*
 * Field-change handlers for a sales record. When the rate date or the currency changes, the stored
 * exchange rate and table number are reset to zero. The sale-date handler looks up the linked
 * mg_rejestry row and, depending on its d_vat value, copies d_sprzedazy into d_vat.
 */
namespace QualaTro.Algor.M1
{
    namespace TorneVex
    {
        public class PRO00SFAK_d_sprzedazy : AlgorBase
        {
            public void A03()
            {
                TGr = (object[])ReadField(new string[] { "d_dowodu", "term_p", "d_sprzedazy", "d_vat", "id_mg_rejestry" }); //read data
                SqlSetCommand(" SELECT d_dowodu, d_termin, d_sprzedazy, coalesce(d_vat,'') FROM mg_rejestry WHERE id = :_id");
                // TGr[4] is id_mg_rejestry, the fifth name in the read list, so the query fetches
                // the linked register row.
                SqlAddParameterT<long>("_id", TGr[4]);
                SqlOpenQuery();
                TD = (object[])ReadSelect();
                if (IsSelect)
                { 
                    // TD[3] is the coalesced d_vat column, so a null reads as an empty string
                    // rather than null.
                    if (TD[3] == "3")
                    SaveField("d_vat", TGr[2]); 
                }
            } 
        }

        public class PRO00SFAK_data_kurs : AlgorBase
        {
            public void A02()
            {
                T = (object[])ReadField(new string[] { "id_ks_waluta", "data_kurs" }); //read data new
                K = ReadFieldOld(new string[] { "id_ks_waluta", "data_kurs" }); //read data old
                // Index 1 is data_kurs: only a changed rate date clears kurs and nr_tabeli.
                if (!Equals(T[1], K[1])) { SaveField(new object[] { "kurs", 0d, "nr_tabeli", 0d }); }
            } //end A02
        }

        public class PRO00SFAK_id_ks_waluta : AlgorBase
        {
            public void A02()
            {
                T = (object[])ReadField(new string[] { "id_ks_waluta", "data_kurs" }); //read data new
                K = ReadFieldOld(new string[] { "id_ks_waluta", "data_kurs" }); //read data old
                // Index 0 is id_ks_waluta: a changed currency clears the same two fields.
                if (!Equals(T[0], K[0])) { SaveField(new object[] { "kurs", 0d, "nr_tabeli", 0d }); }
            } //end A02
        }
    }
}

//TorneVex
