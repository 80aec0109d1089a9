/*
 * Recalculates one pay list from the current record, but only if it has a d_wyplaty value, is not
 * locked, is not in an archived month and, when already calculated, the user confirms. Inside a
 * single transaction it switches off triggers on ka_kurch and ka_harmbza and runs the company's
 * algorithm for every entry of the list. It then re-enables the triggers and commits. Notes
 * gathered under PL_SHOW are shown, and the list is stamped with who calculated it and when.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public partial class BPN01O : AlgorBase
    {

        public void A001()
        {
            // With no current record nothing is checked or recalculated.
            il = RecCount();
            if (il > 0)
            {
                // T[1] is the list id used by every later query and by the grid refresh.
                T = ReadField(new string[] { "status", "id", "d_wyplaty" });
                r = ToInt(rokKal);
                m = ToInt(mcKal);
                id_listy = T[1];
                TN = RMKalArchiw("P1", r, m);
                T2 = Tabl("");
                _uwagi = "";
                // Clears notes from any earlier run so they are not appended to this run's
                // message.
                DTVRemove("PL_SHOW");

                if (IsEmpty(T[2]))
                {
                    ShowM("Przed przeliczeniem listy uzupełnij 'Datę wypłaty'", "Płace", 0, 2);
                    return;
                }
                // The coalesce turns a null status into false, so TS[0] can be tested directly; a
                // non-empty status_data means the list was calculated before.
                SqlSetCommand(@" SELECT coalesce(status,false),status_data from pl_listy where id=:id ", 0);
                SqlAddParameter("id", T[1]);
                SqlOpenQuery(0);
                TS = ReadSelect(0);
                if (TS[0])
                {
                    ShowM("List zablokowanych nie można przeliczać", "Płace", 0, 2);
                    return;
                }

                if (TN)
                {
                    ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace", 0, 2);
                    return;
                }

                if (!IsEmpty(TS[1]))
                {
                    z = ShowM("Czy przeliczyć całą listę płac ?", "Płace", 4, 1);
                    // Any answer other than 6 stops before anything is written.
                    if (z != 6) return;
                }
                SqlSetCommand(@" SELECT pl_algorytm FROM firma ", 0);
                SqlOpenQuery(0);
                // TAlg[0] chooses between one algorithm pass per sequence number and a single
                // AB_READ_WRITE call per entry.
                TAlg = ReadSelect(0);

                // Only the newest nf_cnf row is used, and a null idoddz becomes an empty string.
                SqlSetCommand(@" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf order by id desc limit 1 ", 0);
                SqlOpenQuery(0);
                TFirma = ReadSelect(0);

                // For example, idfirm "12" with idoddz "" gives "PLOBLB12".
                alg = "PLOBLB" + TFirma[0] + TFirma[1];


                TPr = Tabl(0, 0, 0, 0, 0, 0, 0);
                s1 = @"
    		SELECT id, id_pl_listy, id_ka_umowy,rok,mc,nazwisko,imie
    		FROM pl_listy_spec
    		WHERE id_pl_listy = :idd order by nazwisko
    	";
                SqlSetCommand(s1);
                SqlAddParameter("idd", id_listy);
                // Entries are read through slot 1 while each loop iteration runs its own query on
                // slot 2.
                SqlOpenQuery(1);
                // The trigger changes run inside the transaction, so they are committed together
                // with all writes. On ka_kurch only kart_url_up stays active.
                SqlBegin();
                SqlSetCommand(@" ALTeR TABLE ka_kurch disable trigger all ");
                SqlOpenDml();
                SqlSetCommand(@" ALTeR TABLE ka_kurch  enable trigger kart_url_up ");
                SqlOpenDml();
                SqlSetCommand(@" ALTeR TABLE ka_harmbza disable trigger all ");
                SqlOpenDml();

                dynamic k;
                while (SqlRead(1, out k))
                {
                    // The result, lporz_max, is the number of passes for this entry's contract,
                    // year and month.
                    SqlSetCommand(" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
                    SqlAddParameter("r", k[3]);
                    SqlAddParameter("m", k[4]);
                    SqlAddParameter("u", k[2]);
                    SqlOpenQuery(2);
                    TLp = ReadSelect(2);
                    lporz_max = TLp[0];
                    if (TAlg[0])
                    {
                        int v = 1;
                        while (v <= lporz_max)
                        {

                            TPr[0] = ToInt(ToString(k[0]));
                            TPr[1] = ToInt(ToString(k[1]));
                            TPr[2] = ToInt(ToString(k[2]));
                            TPr[3] = ToInt(ToString(k[3]));
                            TPr[4] = ToInt(ToString(k[4]));
                            TPr[6] = ToInt(ToString(v));
                            AB_READ(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
                            RunAlgor(alg, 0);
                            S_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
                            // Fires once per employee after the last pass, and only when there was
                            // more than one; for lporz_max 2 it shows after v=2.
                            if ((v == lporz_max) && (v > 1))
                            {
                                ShowM("W związku ze zmianą kodu ubezpieczenia nastąpił podział " +
                                    "wypłaty u pracownika\n" + k[5] + " " + k[6] +
                                    "\n Sprawdź naliczoną wypłatę !!!", "Płace", 0, 2);

                            }
                            v++;
                        }
                    }
                    else
                    {
                        TPr[0] = ToInt(ToString(k[0]));
                        TPr[1] = ToInt(ToString(k[1]));
                        TPr[2] = ToInt(ToString(k[2]));
                        TPr[3] = ToInt(ToString(k[3]));
                        TPr[4] = ToInt(ToString(k[4]));
                        // This branch leaves TPr[6] unset and passes lporz_max straight through.
                        AB_READ_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], lporz_max);
                    }
                }
                keyT = "PL_SHOW";
                // Counts PL_SHOW entries whose column 2 is not empty; each such text is appended
                // to _uwagi on a new line.
                r = DTVCount(keyT, 2, "!=", "");
                int i = 1;
                if (r > 0)
                    while (i <= r)
                    {
                        keyV = DTVReadKeyV(keyT, i);
                        T1 = DTVTabl(keyT, keyV);
                        if (!(IsEmpty(T1[2])))
                            _uwagi = _uwagi + "\n" + T1[2];
                        i++;
                    }
                // Triggers are restored before the commit so the whole run ends with them enabled.
                SqlSetCommand(@" ALTeR TABLE ka_kurch enable trigger all ");
                SqlOpenDml();
                SqlSetCommand(@" ALTeR TABLE ka_harmbza enable trigger all ");
                SqlOpenDml();
                SqlCommit();

                if (!IsEmpty(_uwagi))
                    ShowM(_uwagi, "Płace", 0, 2);

                // The stamp is written after the commit, outside the transaction. osoba comes from
                // v_users for the current database user, and the date and time parts come from
                // now().
                s1 = @" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
    		d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
    		WHERE id = :idd
    	";
                SqlSetCommand(s1);
                SqlAddParameter("idd", id_listy);
                SqlOpenDml();

                GridRefresh("PN01", T[1]);

                ShowM("Obliczanie zakończone", "Płace", 0, 0);
            }
        }

    }
}
