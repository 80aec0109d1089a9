/*
 * Runs one of two database functions depending on whether the second read value is empty, then a
 * second function on the first id, stamps the pl_listy row named by the third value with the
 * current date, time and user, refreshes the grid and calls A03.
 */
using System.Linq;


namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN05S : AlgorBase
    {
        public void A10()
        {
            // The field order fixes the indexes used below: 0 is id, 1 is id_pl_bpeditb, 2 is
            // id_pl_listy.
            TId = ReadField(new string[] { "id", "id_pl_bpeditb", "id_pl_listy" });
            if (IsEmpty(TId[1]))
            {
                SqlSetCommand(@" SELECT place.um_bezosob(:idd::bigint) ");
                SqlAddParameter("idd", TId[0]);
                SqlOpenDml();
            }
            else
            {
                SqlSetCommand(@" SELECT place.storno(0::bigint,0::bigint,:id_now::bigint,:id_old::bigint) ");
                SqlAddParameter("id_now", TId[0]);
                SqlAddParameter("id_old", TId[1]);
                SqlOpenDml();
            }

            SqlSetCommand(@" SELECT kadry.przepisz_standardy_koszt_zlec(:idd::bigint) ");
            SqlAddParameter("idd", TId[0]);
            SqlOpenDml();

            // The osoba subquery yields null when current_user has no row in v_users.
            SqlSetCommand(@"update pl_listy set d_naliczenia=current_date,g_naliczenia=current_time(0),osoba=(select osoba from iksys.v_users where user_name = current_user) where id=:_id");
            SqlAddParameter("_id", TId[2]);
            SqlOpenDml();

            GridRefresh("PN05S", TId[0]);

            A03();
        }
    }
}
