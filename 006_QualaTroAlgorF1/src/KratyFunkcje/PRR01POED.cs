/*
 * Asks whether to add another range and, if the answer is 6, calls
 * kraty.kro_parametry_zakres_new_add with the record's id_kro_zlec and typ, then refreshes the
 * PRR01POE and PRR01SPECPOE grids.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje {
    public class PRR01POED : AlgorBase {

        /// <summary>
        /// Bound as _pos; true only when specification rows exist and the second answer is 6.
        /// </summary>
        object pos;

        public void A00()
        {
            k = ShowM("Czy chcesz dodać kolejny zakres?", "Kraty", 4, 1);
            if(k==6)
            {
              T = ReadField(new string[]{"id_kro_zlec", "typ"});
              // Counts this id's specification rows; the second question is asked only when there
              // are any.
              SqlSetCommand("SELECT count(1) FROM kraty.kro_zlec_spec WHERE id_kro_zlec=:_id_kro_zlec",0);
              SqlAddParameterT<long>("_id_kro_zlec",T[0]);
              SqlOpenQuery();
              TC=ReadSelect();
              if(TC[0]>0)
              {
                l = ShowM("Istnieją pozycje oferty.\n Czy chcesz również dodać nowy zakres do nich ?", "Kraty", 4, 1);
                if(l==6)
                {
                  pos=true;
                }
                else
                {
                  pos=false;
                }
              }
              else
              {
                pos=false;
              }

              // The ::bigint, ::text and ::boolean casts fix the argument types the function is
              // resolved by.
              SqlSetCommand("SELECT kraty.kro_parametry_zakres_new_add(:_id_kro_zlec::bigint,:_typ::text,:_pos::boolean)",0);
              SqlAddParameterT<long>("_id_kro_zlec",T[0]);
              SqlAddParameterT<string>("_typ",T[1]);
              SqlAddParameter("_pos",pos);
              SqlOpenDml();
              GridRefresh("PRR01POE");
              GridRefresh("PRR01SPECPOE");
            }
            else
            {
              ShowM("Funkcja anulowana.", "Kraty", 0, 0);
            }
        }
    }
}
