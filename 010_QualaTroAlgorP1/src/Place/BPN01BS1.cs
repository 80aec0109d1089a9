/*
 * Sets status_spec to true on the selected payroll specification rows after checking each one for
 * an employee whose place.kurch_bparch result is not '0'. The whole run is refused when the
 * calendar month is archived. A row with no such employee is locked and refreshed in the grid. For
 * firms ODG and WPK the row is still locked after a warning; otherwise only a warning is shown.
 */
using System.Linq;

namespace QualaTro.Algor.P1.Place {
    public class BPN01BS1 : AlgorBase {
        public void A00() {
            // Nothing runs when RecCount returns zero or less.
            il = RecCount();
            if (il > 0) {
                T1 = ReadField("id", "rodzaj_wypl");
                r = ToInt(rokKal);
                m = ToInt(mcKal);
                TN = RMKalArchiw("P1", r, m);

                if (TN) {
                    ShowM("W archiwalnych miesiącach nie można blokować list płac ", "Blokowanie list płac", 0, 2);
                    return;
                }

                st = GridSelRow();
                if (IsEmpty(st)) st = T1[0];

                // st is spliced into the IN clause as text, so it must hold comma-separated ids.
                SqlSetCommand("select id from pl_listy_spec where id in (" + st + ") ");
                SqlOpenQuery(1);
                dynamic idd;
                while (SqlRead(1, out idd)) {
                    B = Tabl(0);
                    s1 = @" select nazwisko||' '||imie 
                                from pl_listy_spec s
            					left join pl_listy l on l.id=s.id_pl_listy
            				    where s.id=:idd and place.kurch_bparch(id_ka_umowy,s.rok,s.mc)<>'0' limit 1
            					";

                    SqlSetCommand(s1);
                    SqlAddParameter("idd", idd[0]);
                    SqlOpenQuery(2);
                    // B keeps the first matching employee's name, used in the warnings below.
                    B = ReadSelect(2);
                    if (!IsSelect) {
                        pn = PanelName();
                        SqlSetCommand(" UPDATE pl_listy_spec SET status_spec=true WHERE id = :idd;  ");
                        SqlAddParameter("idd", idd[0]);
                        SqlOpenDml();


                        GridRefresh(pn, idd[0]);
                        continue;
                    }

                    if (idfirm == "ODG" || idfirm == "WPK") {
                        ShowM("Występują nienaliczone nieobecności u pracownika " + B[0] + " \n Przelicz listę płac", "Blokowanie list płac", 0, 2);



                        pn = PanelName();
                        SqlSetCommand("  UPDATE pl_listy_spec SET status_spec=true WHERE id = :idd; ");
                        SqlAddParameter("idd", idd[0]);
                        SqlOpenDml();


                        GridRefresh(pn, idd[0]);
                        continue;
                    }

                    // Other firms only get the message, so this spec stays unlocked and the loop
                    // moves to the next id.
                    ShowM("Blokowanie niemożliwe \n Występują nienaliczone nieobecności u pracownika " + B[0] + " \n Przelicz listę płac", "Blokowanie list płac", 0, 2);
                }
            }
        }
    }
}
