/*
 * Strikes out the inventory differences already posted for the selected inventory group. It reads
 * the group and year from the current record and looks up the group's posting flag and posting
 * date. It stops if that date's year and month are archived in module M1, or if nothing was
 * posted. Otherwise it asks for confirmation, calls the database function and reports the result.
 */
namespace QualaTro.Algor.M1.MgInwentaryzacja
{   using System;
    using System.Linq;
    using System.Windows.Forms;
    /// <summary>
    /// 
    /// Skreślenie dopisanych różnic inwentaryzacyjnych grupy
    ///
    /// </summary>
    public  class INWSKRESLENIE : AlgorBase
    {
        public  void A00()
        {

            // Nothing is done when there are no records.
            il = RecCount();

            if (il > 0)
            {
                A = (object[])ReadField("grupa", "rok");
                //  A[0] = grupa Inwentaryzacji
                //  A[1] = rok Inwentaryzacji

                //============== pobranie danych o grupie inwentaryzacji ===================

                SqlSetCommand(
                        @" SELECT
                            roznice_dopisano,  
                            d_dopisania, 
                            extract(year  from d_dopisania)::int2  as rok_kal, 
                            extract(month  from d_dopisania)::int2 as mc_kal     
                           FROM
                            mg_grupy_inw
                            WHERE rok=:_rok AND grupa=:_grupa");

                SqlAddParameter("_rok", A[1]);

                SqlAddParameter("_grupa", A[0]);

                SqlOpenQuery();

                DOPISANO = (object[])ReadSelect();

                // The archive check runs only when a posting date exists; elements 2 and 3 are the
                // calendar year and month taken from d_dopisania.
                if (!IsEmpty(DOPISANO[1]))
                {
                    TN = RMArchiw("M1", DOPISANO[2], DOPISANO[3]);
                    if (TN)
                    {
                        ShowM("Rok miesiąc archiwalny w module MAGAZYN. \n\nSkreślenie różnic inwentaryzacyjnych niemożliwe!", "Magazyn", 0, 2);
                        return;
                    }
                }


                // skreślanie można tylko wtedy gdy różnice z inwetnazyacji zostały kedyś wpisane
                if (!DOPISANO[0])
                {
                    ShowM("Skreślanie anulowane \n Różnice inwentaryzacyjne dla grupy " + A[0].ToString() + " nie zostały dopisane", "Magazyn", 0, 2);
                    return;
                }

                x = ShowM("Czy skreślić dopisane różnice inwentaryzacyjne dla grupy " + A[0].ToString() + " ?", "Magazyn", 4, 1);

                // 6 is the numeric value of DialogResult.Yes, so only a Yes answer proceeds.
                if (x == 6)
                {
                    // The function is keyed by the id of the current MI04 row, not by the group
                    // and year read above.
                    SqlSetCommand(@" SELECT mg.inw_skreslenie(:MI04.id::bigint) ");

                    SqlOpenQuery();
                    TW = (object[])ReadSelect();

                    // A zero result means success; any other value shows the error message.
                    if (TW[0] == 0)
                    {
                        ShowM("Dopisane różnice inwentaryzacyjne dla grupy " + A[0].ToString() + " zostały skreślone", "Magazyn", 0);
                    }
                    else
                    {
                        ShowM("Wystąpiły błędy", "Magazyn");
                    }

                    // The grid is refreshed after either outcome.
                    GridRefresh("MI04");
                }
            }

        }
    }
}
