/*
 * Checks that the selected entry has no lp_dz value, that the master document's bloka flag is not
 * set and that no other user has locked the panel, then calls iksys.storno on the entry and
 * refreshes the grids and counters.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    using System.Linq;

    public class BKR01DEKS : AlgorBase
    {

        public void A00()
        {
            il = RecCount();
            // With no records there is nothing to act on.
            if (il == 0) return;
            T = ReadField(new string[] { "id" });
            // The query yields true once lp_dz is set on the entry.
            SqlSetCommand(" select  lp_dz is not null from ks_dekret where id=:id");
            SqlAddParameter("id", T[0]);
            SqlOpenQuery();
            T6 = ReadSelect();
            if ((bool)T6[0])
            {
                ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                result = false;
                return;
            }
            T6 = ReadFieldMaster2(new string[] { "bloka" });
            if ((bool)T6[0]) 
            {
                ShowM("Dokument zablokowany, funkcja nieaktywna!", "Komunikat", 0, 2);
                result = false;
                return;
            }
            if (IsPanelLocked())
            {
                ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
                return;
            }
            T = ReadField(new string[] { "id", "opera" });
            // The id is cast to int8 and opera to int2, with the fixed 'D' argument.
            SqlSetCommand(" SELECT iksys.storno(:id::int8,:opera::int2,'D'::varchar)");
            SqlAddParameter("id", T[0]);
            SqlAddParameter("opera", T[1]);
            SqlOpenDml();

            // The refreshes follow the database call so that both grids show its result.
            GridRefresh("KR01DEK");
            GridRefresh("KR10DEK");
            RefreshCounters();
        }

    }
}
