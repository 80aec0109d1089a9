/*
 * Refreshes grids and validates a price row. A09 reads ten fields and passes the first eight to
 * the database function kraty.cena_valid. It sets result to false when that function returns
 * non-empty text, or when typ_cennik is 4 and id_ks_waluta is empty. A10 refreshes PRR01 with the
 * tenth value A09 read, so it depends on T still holding that read.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
     public class PRR01SPECWYC : AlgorBase
{
        public void A01() {
           GridRefresh("PRR01SPECWYC");
        }


        public void A09() {
            // Order matters: indexes 0–7 feed the SQL parameters, 8 (id_ks_waluta) is checked
            // below and 9 (id) is used by A10.
            T = ReadField("sort_cena","typ_cennik","typ_kalk","kwota","typ_kalk_k","kwota_k","typ_kalk_s","kwota_s","id_ks_waluta","id");
            SqlSetCommand(@" SELECT kraty.cena_valid(:sort_cena::integer, :typ_cennik::integer, :typ_kalk::integer, :kwota::numeric, :typ_kalk_k::integer, :kwota_k::numeric, :typ_kalk_s::integer, :kwota_s::numeric) ");
            SqlAddParameterT<short>("sort_cena", T[0]);
            SqlAddParameterT<short>("typ_cennik", T[1]);
            SqlAddParameterT<short>("typ_kalk", T[2]);
            SqlAddParameterT<decimal>("kwota", T[3]);
            SqlAddParameterT<short>("typ_kalk_k", T[4]);
            SqlAddParameterT<decimal>("kwota_k", T[5]);
            SqlAddParameterT<short>("typ_kalk_s", T[6]);
            SqlAddParameterT<decimal>("kwota_s", T[7]);
            SqlOpenQuery();
            TC = ReadSelect();

            // A non-empty first column is treated as a message from cena_valid; it is shown and
            // the remaining checks are skipped.
            if (TC[0] != ""){
                ShowM(TC[0],"Kraty",0,2);
                result = false;
                return;
            };

            // An empty typ_cennik becomes 0, so the comparison with 4 below is false.
            if (IsEmpty(T[1])){
                T[1] = 0; 
            };

            // This failure does not return early, but it is the last check anyway.
            if (T[1] == 4 && IsEmpty(T[8])  ){
                ShowM("Przy wersji cennika: Kontrahent walutowy \n proszę wypełnić pole 'Waluta'", "Oferty",0,2);
                result = false;
            }


        }

        public void A10() {
           // Keyed on T[9], the id captured by A09.
           GridRefresh("PRR01", T[9]);
        }
        

        public void A32() {
           GridRefresh("PRR01SPECWYC");
        }
    }
}
