/*
 * Runs a cost settlement for the cost combination chosen in the KK01A toolstrip. When that
 * combination is flagged as blocking, a statistics check on the documents can stop the run with a
 * warning. Otherwise it runs an algorithm whose identifier comes from the newest company
 * configuration row, refreshes the KR01 grid and reports completion.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKK01AOBL : AlgorBase
    {
        public void A00()
        {
            r = GetToolStripValue("KK01A", "KK01A_combo");
            o = GetToolStripValue("KK01A", "KK01A_oddzial");

            // A combo value of "0" ends the method before any query or run.
            if (r == "0")
                return;

            // A missing blokada value counts as true, so the statistics check runs unless the flag
            // is explicitly false.
            SqlSetCommand(" SELECT coalesce(blokada,true) FROM ks_ko_combo_koszt WHERE v=:_v::text LIMIT 1");
            SqlAddParameter("_v", r);
            SqlOpenQuery();
            B = ReadSelect();
            if (IsSelect)
            {
                if (B[0]) 
                { 
                    SqlSetCommand(" SELECT iksys.ks_koszt_statystyki(:rokKal::int2,:mcKal::int2,:ksiegi::int2) ");
                    SqlOpenQuery();
                    ST = ReadSelect();
                    if (IsSelect)
                    {
                        // Result "1" or "2" stops the settlement with a warning; any other result
                        // lets it continue.
                        if(ST[0]=="1")
                        {
                            ShowM("Rozliczenie zablokowane - Występują dowody niezgodne", "Księgowość", 0, 3);
                            return;
                        }
                        else if(ST[0]=="2")
                        {
                            ShowM("Rozliczenie zablokowane - Występują dowody puste", "Księgowość", 0, 3);
                            return;
                        }
                    }
                }
            }

            SqlSetCommand(" SELECT coalesce(idfirm,''),coalesce(idoddz,'') FROM iksys.nf_cnf ORDER BY id DESC LIMIT 1 ");
            SqlOpenQuery();
            var ar = ReadSelect();
            // Null columns become empty strings, so idfirm "01" with a null idoddz gives
            // ROZKOSZT01.
            IDENT = "ROZKOSZT" + ar[0] + ar[1];

            RunAlgor(IDENT, 0);

            GridRefreshForm("Księgowość", "KR01");
            ShowM("Rozliczenie zakończone", "Księgowość", 0, 0);
        }
    }
}
