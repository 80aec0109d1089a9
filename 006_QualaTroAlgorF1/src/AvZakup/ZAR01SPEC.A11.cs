
/*
 * Checks whether an invoice position may be deleted. It reads the master invoice's bloka_dekr flag
 * and d_ksieg date, and refuses with a message when both are set. Otherwise, if the position has
 * an id_mg_velsavik, it calls mg.mg_faz_pz_dodaj with -1.
 */
namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZAR01SPEC : AlgorBase
    {
        public void A11()
        {
            DN3 = ReadFieldMaster("id");
            SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id=:_id_ks_faz ");
            SqlAddParameter("_id_ks_faz", DN3[0]);
            SqlOpenQuery(0);
            TBlok = ReadSelect(0);
            // Blocked only when d_ksieg is non-empty and bloka_dekr is true; a true flag with an
            // empty date gives 0.
            a = (!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0;
            // Setting result false and returning skips the mg call.
            if (a == 1) { ShowM("Nie można usuwać pozycji faktur zadekretowanych.", "Rejestracja faktur", 0, 2); result = false; return; }
            TPz = ReadField2("id", "roz_pz", "id_mg_magazyny", "id_mg_dowody", "id_mg_velsavik", "id_ks_faz");
            // Index 4 is id_mg_velsavik, following the ReadField2 argument order.
            if (!IsEmpty(TPz[4]))
            {
                SqlSetCommand(" SELECT mg.mg_faz_pz_dodaj(:id_faz_poz::bigint,:id_velsavik::bigint,-1::smallint) ");
                SqlAddParameterT<long>("id_faz_poz", TPz[0]);
                SqlAddParameterT<long>("id_velsavik", TPz[4]);
                SqlOpenDml();
            }
        }
    }
}
