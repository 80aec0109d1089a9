
/*
 * Generates inventory sheets for the group in the current record by calling the database function
 * st.inwentaryzacja. A00 does nothing when there are no records. It stops if the year selected in
 * the toolbar counts as archival according to the S1 module row. Otherwise it asks for
 * confirmation, naming the group. It then counts the group's existing sheets to decide whether to
 * ask about deleting earlier ones, and it passes true as the third argument only when that
 * deletion is chosen. Each successful generation shows a message and refreshes the TI02 grid form.
 */
namespace QualaTro.Algor.S1.Srodki
{
    public class BTI01A : AlgorBase
    {
        public void A00()
        {
            // When RecCount returns zero or less, no group is read and no query runs.
            il = RecCount();
            if (il > 0)
            {
                GR = ReadField("id", "grupa");
                // The year comes from the "TI01_rok" toolbar value of TI01 and is used only in the
                // archival check below.
                r = ToInt(GetToolStripValue("TI01","TI01_rok"));
                // The query returns one boolean: whether the module's rok_kal is not later than
                // the chosen year. False makes the year archival and cancels generation.
                SqlSetCommand(" SELECT m.rok_kal<=:_rok FROM iksys.moduly m WHERE m.modul='S1' ");
                SqlAddParameter("_rok",r);
                SqlOpenQuery();
                TN = ReadSelect();
                if (!TN[0])
                {
                    ShowM("Rok archiwalny - Generowanie anulowane ", "Komunikat", 0, 2);
                    return;
                }
               
                k = ShowM("Czy wykonać generowanie arkuszy spisowych dla grupy "+GR[1]+ " ?", 
                          "Środki trwałe", 
                          4, 
                          1) ;
                // Any answer other than 6 ends the method without a message.
                if (k == 6)
                {
                            SqlSetCommand(
                                " SELECT count(*) FROM st_arkusz a JOIN st_grupa g ON g.id=a.id_st_grupa WHERE g.id=:id_gr "
                                );
                            SqlAddParameter("id_gr", GR[0]);
                            SqlOpenQuery();
                            S = ReadSelect();
                            // A count of zero means no sheets are joined to this group yet, so the
                            // function is called with false and there is no prompt about earlier
                            // sheets.
                            if (S[0] == 0)
                            {
                                SqlSetCommand(
                                " SELECT st.inwentaryzacja(:_rok_kal::int2,:_mc_kal::int2,false,:id_gr::bigint); "
                                );
                                SqlAddParameter("_rok_kal", rokKal);
                                SqlAddParameter("_mc_kal", mcKal);
                                SqlAddParameter("id_gr",GR[0]);
                                SqlOpenDml();
                                ShowM("Generowanie arkuszy spisowych zakończone powodzeniem", "Komunikat", 0, 0);
                                GridRefreshForm("Środki trwałe", "TI02");
                            }
                            else
                            {
                                x = ShowM("Generowanie już było wykonane, skasować poprzednie arkusze ?",
                                          "Deklaracja grup arkuszy", 3, 2);
                                // Answer 6 passes true, the choice the prompt offers for deleting
                                // the previous sheets.
                                if (x == 6)
                                {
                                    SqlSetCommand(
                                " SELECT st.inwentaryzacja(:_rok_kal::int2,:_mc_kal::int2,true,:id_gr::bigint); "
                                );
                                    SqlAddParameter("_rok_kal", rokKal);
                                    SqlAddParameter("_mc_kal", mcKal);
                                    SqlAddParameter("id_gr", GR[0]);
                                    SqlOpenDml();
                                    ShowM("Generowanie arkuszy spisowych zakończone powodzeniem", "Komunikat", 0, 0);
                                    GridRefreshForm("Środki trwałe", "TI02");
                                }
                                else if (x == 7)
                                {
                                    // Answer 7 keeps the earlier sheets and makes the same call
                                    // with false as a first generation.
                                    SqlSetCommand(
                                " SELECT st.inwentaryzacja(:_rok_kal::int2,:_mc_kal::int2,false,:id_gr::bigint); "
                                );
                                    SqlAddParameter("_rok_kal", rokKal);
                                    SqlAddParameter("_mc_kal", mcKal);
                                    SqlAddParameter("id_gr", GR[0]);
                                    SqlOpenDml();
                                    ShowM("Generowanie arkuszy spisowych zakończone powodzeniem", "Komunikat", 0, 0);
                                    GridRefreshForm("Środki trwałe", "TI02");
                                }
                                else
                                {
                                    // Any other answer generates nothing and only shows the
                                    // cancellation message.
                                    ShowM("Generowanie arkuszy spisowych anulowane", "Komunikat", 0, 2);
                                }
                            }
                }
            }
        }
    }
}
