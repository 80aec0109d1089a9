/*
 * Copies directories for each selected row: a database function returns an old and a new path per
 * row, the old directory is copied to the new one, and the folder view is refreshed.
 */
using System.Linq;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR01SPECCOPYDPCOPY : AlgorBase
    {
        public void A00()
        {
            TGr = ReadFieldMaster("id");
            T = ReadField("id");
            // The selection comes back as one comma-separated string of ids; when nothing is
            // selected, the first id read from the current records is used instead.
            st = GridSelRow("MR01SPECCOPYDP");
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }
            if (!IsEmpty(st))
            {
                c = ",";
                TI = SplitToTabl(st, c);
                foreach (object dr in TI)
                {
                    SqlSetCommand(@" SELECT sciezka_new, sciezka_old from kraty.kopiuj_atesty(:_id_mg_velsavik_pozycje::bigint, null::text, :_id_mg_velsavik::bigint) x (sciezka_new text, sciezka_old text)");
                    // Every query uses the same master id, with only the row id changing.
                    SqlAddParameter("_id_mg_velsavik_pozycje", TGr[0]);
                    SqlAddParameter("_id_mg_velsavik", ToInt(dr));
                    SqlOpenQuery();
                    TS = ReadSelect();
                    // The query lists the new path first and the old path second, so TS[1] is the
                    // source and TS[0] the target.
                    CopyDirectory(TS[1], TS[0], false);
                }

                // Refreshes once, after all rows are copied.
                RefreshFolder("MR01SPEC_FOLDER");
            }
        }
    }
}
