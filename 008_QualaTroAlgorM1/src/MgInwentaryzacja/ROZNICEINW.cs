/*
 * Computes inventory differences for the current record's group, after several checks. A00 runs
 * only when the grid has records. It reads the year from a toolbar value and the month from mc,
 * and refuses archived periods. It also stops if the group's roznice_dopisano flag is set. After
 * the user confirms, it counts earlier results and asks whether to replace them. It then calls the
 * database function mg.inw_roznice and reports its status code, refreshing the MI04 and MI04SPEC
 * grids on success.
 */
namespace QualaTro.Algor.M1.MgInwentaryzacja
{
    public class ROZNICEINW : AlgorBase
    {
        public void A00()
        {
            // When RecCount returns zero nothing happens at all, so an empty list gives no
            // message.
            il = RecCount();
            if (il > 0)
            {

                //określ rok pracy
                r = ToInt(GetToolStripValue("MI03", "MI03_rok"));
                m = ToInt(mc);

                // If RMArchiw reports the year and month as archived, only an error message is
                // shown and no database work follows.
                TN = RMArchiw("M1", r, m);
                if (TN)
                {
                    ShowM("Rok archiwalny - Obliczenie różnic niemożliwe!!", "Magazyn", 0, 2);
                }
                else
                {
                    // A[0] holds the group and A[1] the year; both feed the flag query and the
                    // later count.
                    A = ReadField("grupa", "rok"); // pobierz grupę i rok roboczy
                    SqlSetCommand("SELECT roznice_dopisano FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa");
                    SqlAddParameter("_rok", A[1]);
                    SqlAddParameter("_grupa", A[0]);
                    SqlOpenQuery();
                    DOPISANO = ReadSelect();
                    // A true roznice_dopisano means differences were already appended for this
                    // group and year, so the user must remove them first and the method returns
                    // early.
                    if (DOPISANO[0])
                    {
                        ShowM("Obliczenie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + ToString(A[0]), "Magazyn", 0, 2);
                        return;
                    }

                    x = ShowM("Czy obliczyć różnice inwentaryzacyjne dla grupy "
                        + ToString(A[0]) + " ?", "Magazyn", 4, 1);
                    // Only a reply of 6 continues; any other answer ends without changes.
                    if (x == 6)
                    {
                        // This count is limited to the working year, so earlier results for the same
                        // group in this year make it nonzero and lead to the replace prompt.
                        SqlSetCommand(" SELECT count(*) FROM mg_roznice_inw r JOIN mg_grupy_inw gr ON r.id_mg_grupy_inw = gr.id AND grupa=':MI03.gr' AND gr.rok=:_rok ");
                        SqlAddParameter("_rok", A[1]);
                        SqlOpenQuery();
                        TCount = ReadSelect();
                        if (TCount[0] > 0)
                        {
                            x = ShowM("Obliczenie różnic już było wykonane, czy skasować poprzednie różnice?", "Magazyn", 4, 1);
                        }

                        // Proceeds when no earlier results exist, or when the replace prompt was
                        // also answered with 6.
                        if ((TCount[0] == 0)||(x==6 ))
                        {
                            // The MI03 record id is cast to bigint, and the function returns one
                            // status code that is handled below.
                            SqlSetCommand(" SELECT mg.inw_roznice(:MI03.id::bigint) ");
                            SqlOpenQuery();
                            TW = ReadSelect();

                            // Status 0 means differences were computed and 1 means none were
                            // found; both refresh the two result grids. Status 2 means some items
                            // have zero prices and nothing is refreshed, and any other code shows
                            // no message.
                            if (TW[0] == 0)
                            {
                                ShowM("Obliczenie różnic dla grupy " + ToString(A[0])  
                                    + " zakończone", "Magazyn", 0, 0);
                                GridRefreshForm("Magazyn","MI04");    
                                GridRefreshForm("Magazyn","MI04SPEC");
                                
                            }
                            else
                                if (TW[0] == 1)
                                {
                                    ShowM("Brak różnic inwentaryzacyjnych", "Magazyn", 0, 0);
                                    GridRefreshForm("Magazyn","MI04");
                                    GridRefreshForm("Magazyn","MI04SPEC");
                                }
                                else
                                    if (TW[0] == 2)
                                    {
                                        ShowM("Występują pozycje z zerowymi cenami. \n Obliczenie anulowane !!!", "Magazyn", 0, 2);
                                    }
                        }
                    }
                }

            }
        }
    }
}
