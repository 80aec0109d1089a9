/*
 * Checks whether the inventory differences for a group and year may be posted, asks the user, and
 * then calls a database function to post them. A00 reads the group and year, then queries
 * mg_grupy_inw for a posted flag and a posting date. It stops with a message if the differences
 * are already posted, if the date is empty, or if RMArchiw flags the date's year and month. After
 * the user confirms, it runs mg.inw_dopisanie for the MI04 record, shows a message for the
 * returned code and refreshes MI04.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgInwentaryzacja
{
    ///<summary>
    ///INWDOPISANIE 
    ///</summary>
    public class INWDOPISANIE : AlgorBase
    {
        public void A00()
        {
            // Nothing happens when RecCount gives zero.
            il = RecCount();
            if (il > 0)
            {
                // A[0] is the group and A[1] the year, so the parameters below bind them in
                // reverse order.
                A = ReadField("grupa", "rok");
                // The columns fill DOPISANO in order: 0 is the posted flag, 1 the date, 2 the year
                // and 3 the month, all taken from that date.
                SqlSetCommand("SELECT roznice_dopisano, d_dopisania, extract(year from d_dopisania)::int2 as rok_kal, extract(month from d_dopisania)::int2 as mc_kal FROM mg_grupy_inw WHERE rok=:_rok AND grupa=:_grupa");
                SqlAddParameter(("_rok"),(A[1]));
                SqlAddParameter(("_grupa"),(A[0]));
                SqlOpenQuery();
                DOPISANO = ReadSelect();
                // A set flag blocks posting a second time.
                if (DOPISANO[0])
                {
                    ShowM("Dopisanie różnic anulowane " + "\n" + " Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + ToString(A[0]), "Magazyn");
                }
                else if (IsEmpty(DOPISANO[1]))
                {
                    ShowM("Dopisanie różnic anulowane " + "\n" + " Uzupełnij datę dopisania różnic dla grupy " + ToString(A[0]) + " \n" + " w punkcie 'Deklaracja grup arkuszy' ", "Magazyn");
                }
                else
                {
                    TN = RMArchiw("M1", DOPISANO[2], DOPISANO[3]);
                    if (TN) {
                        ShowM("Rok miesiąc archiwalny w module MAGAZYN. " + "\n" + "\n" + "Dopisanie różnic inwentaryzacyjnych niemożliwe!" , "Magazyn");
                    }
                    else
                    {
                        x = ShowM("Czy dopisać różnice inwentaryzacyjne ?", "Magazyn", 0x4, 0x1);
                        // Only a result of 6 runs the posting and the grid refresh.
                        if (x == 6)
                        {
                        // The id is taken from MI04 inside the SQL text, not through an added
                        // parameter.
                        SqlSetCommand(" SELECT mg.inw_dopisanie(:MI04.id::bigint) ");
                        SqlOpenQuery();
                        TW = ReadSelect();
                        // Code 0 means done, 1 means the RI+/RI- documents are not declared, 2
                        // means there are no differences, 3 means some RI- items were not posted,
                        // and any other code is an error.
                        if (TW[0] == 0)
                        {
                            ShowM(" Dopisanie różnic inwentaryzacyjnych dla grupy " + ToString(A[0]) + " zakończone", "Magazyn", 0, 0); 
                        }
                        else if (TW[0] == 1)
                        {
                            ShowM("Brak deklaracji dokumentów różnic inwentaryzacyjnych 'RI+' i 'RI-' w 'Deklaracja dowodów' w 'Administracja' w module Magazyn", "Magazyn", 0, 0);
                        }
                        else if (TW[0] == 2)
                        {
                            ShowM("Brak różnic inwentaryzacyjnych - dopisanie nie nastąpi", "Magazyn", 0, 0);
                        }
                        else if (TW[0] == 3)
                        {
                            ShowM("Uwaga" + "\n" + " Istnieją pozycje niedopisane w RI-" + "\n" + " W specyfikacji te rekordy są zaznaczone na fioletowo", "Magazyn");
                        }
                        else
                        {
                            ShowM("Wystąpiły błędy", "Magazyn");
                         }//endif
                        // Runs after every result code.
                        GridRefresh("MI04");
                    }//endif
                }//endif
                }//endif
            }//endif
        }
    }
}
