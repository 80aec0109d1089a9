/*
 * Cancels the posting of the purchase invoice row selected in grid ZR01. A00 runs a chain of
 * checks: row lock, journal line lock, invoice lock, internal invoice, archived settlements,
 * archived month and the start-month combo. Only if all of them pass and the user confirms does it
 * run one SQL script that reverses the posting. A61 loads the row's year, month, id_sl_sd, ndowo
 * and id into TRokMc, which A00 uses as script parameters and for grid refreshes, so A61 must run
 * before either.
 */
using System.Linq;

namespace QualaTro.Algor.F1.DekretacjZak {
    public class ADEKREFAZ : AlgorBase {
        /// <summary>
        /// Fills TRokMc from ks_faz for the current ZR01 row. A null ndowo becomes -1, so index 3
        /// is never null, and index 4 holds the row id.
        /// </summary>
        public void A61() {
            SqlSetCommand(@" select rok, mc, id_sl_sd, coalesce(ndowo,-1), id from ks_faz where id = :ZR01.id ");
            SqlOpenQuery();
            TRokMc=ReadSelect();
        }

        public void A00() {   // Anulowanie dekretacji
            il = RecCount();
            // The start-month year and month are captured here, at entry, and are compared later
            // with the row's posting month when the register uses the combo rule.
            rok_combo = rokKal;
            mc_combo = mcKal;
            // With no rows in the grid the method does nothing.
            if (il > 0) {
                user = IsRowLocked();
                // A non-empty user name means another session holds the row lock, so nothing is
                // changed.
                if (!IsEmpty(user)) {
                    ShowM("Rekord zablokowany przez użytkownika " + user, "Komunikat", 0);
                    return;
                }
                // The field order fixes the indexes used below: DN[0..1] posting year and month,
                // DN[2] colour, DN[3] id, DN[4] register, DN[5] bloka_dekr, DN[6] d_ksieg,
                // DN[7..8] rok and mc, DN[9] ndowo, DN[10] sales link, DN[11] ksiegi, DN[12]
                // bloka.
                DN=ReadField(new string[] {"rok_kal",
                        "mc_kal",
                        "icolor",
                        "id"             ,
                        "id_ks_rejestry" ,
                        "bloka_dekr"     ,
                        "d_ksieg"        ,
                        "rok"            ,
                        "mc"             ,
                        "ndowo"          ,
                        "id_mg_sprzedaz" ,
                        "ksiegi",
                        "bloka"                            });
                //----- Sprawdzam blokadę pozycji dziennika
                SqlSetCommand(" select  lp_dz is not null from ks_faz where id=:id");
                SqlAddParameter("id", DN[3]);
                SqlOpenQuery();
                T6=ReadSelect();
                // A row that already has a journal line number cannot be un-posted.
                if ((T6[0])) {
                    ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
                    result = false;
                    return;
                }
                // The row counts as posted when bloka_dekr is set together with a d_ksieg value,
                // or when it has an ndowo. For example, bloka_dekr true with empty d_ksieg and
                // empty ndowo skips everything, and nothing happens.
                if ((DN[5] && !IsEmpty(DN[6])) || !IsEmpty(DN[9])) {
                    // A null bloka is treated as not blocked.
                    DN[12] = Coalesce(DN[12], false);
                    if ((DN[12])) {
                        ShowM("Faktura jest zablokowana - nie można już anulować dekretu", "Rejestracja faktur zakupowych", 0, 2);
                        return;
                    }
                    k = ShowM("Czy chcesz anulować dekretacje ?", "Dekretacja zakupu", 4);
                    // Only answer code 6 from the confirmation proceeds; any other answer ends the
                    // method without changes.
                    if (k == 6) {
                        if (!IsEmpty(DN[10])) {
                            ShowM("Anulowanie  niemożliwe. \n\n Do faktury wystawiono fakturę wewnętrzną. \n Najpierw usuń fakturę wewnętrzną. \n\n Uwaga! Na numerację faktur wewnętrznych.", "Rejestracja faktur zakupowych", 0, 2);
                            return;
                        }
                        // Any settlement line of this invoice in its own year and month that
                        // already has an archive year blocks cancellation. The first match
                        // supplies the month shown in the message.
                        SqlSetCommand(" select rok_arch, mc_arch from ks_rozrachunki where id_ks_faz=:ZR01.id and rok=:_r and mc=:_m and rok_arch is not null limit 1");
                        SqlAddParameterT<short>("_r", DN[7]);
                        SqlAddParameterT<short>("_m", DN[8]);
                        SqlOpenQuery();
                        TR = ReadSelect();
                        if (IsSelect) {
                            ShowM("Anulowanie  niemożliwe. \n\n Pozycje rozrachunkowe tej dekretacji są już przepisane do archiwum rozrachunków. \n Zrób najpierw powrót z archiwum rozrachunków na mc " + MiesiacRok(TR[1], TR[0]) + "\n\n Uwaga! Podczas powrotu z archiwum miesiącem startowym w księgowości musi być " + MiesiacRok(TR[1], TR[0]), "Rejestracja faktur zakupowych", 0, 2);
                            return;
                        }
                        // rd[0] tells whether register DN[4] enforces the start-month combo rule;
                        // a missing flag reads as false.
                        SqlSetCommand(" select coalesce(combo_rokmc,false)  from ks_rejestry where id =:_id");
                        SqlAddParameterT<short>("_id", DN[4]);
                        SqlOpenQuery();
                        var rd =  ReadSelect();
                        // TN[0] is true when rmkal_archiw_dop reports the posting month as not
                        // archived for module F1 and the current database user. A false value
                        // leads to the archival-month branch.
                        SqlSetCommand(" select not rmkal_archiw_dop('F1'::text,:rok_kal::smallint,:mc_kal::smallint,:_k::smallint,current_user::text) ");
                        SqlAddParameterT<short>("rok_kal", DN[0]);
                        SqlAddParameterT<short>("mc_kal", DN[1]);
                        SqlAddParameterT<short>("_k", DN[11]);
                        SqlOpenQuery();
                        TN=ReadSelect();
                        if (!IsEmpty(DN[2])) {
                            // Colour 3 only shows a warning and refreshes the grid; it does not
                            // stop the cancellation.
                            if (DN[2] == 3) {
                                ShowM("Nota korygująca jeszcze nie powróciła!", "Rejestracja faktur zakupowych", 0);
                                GridRefresh("ZR01", DN[3]);
                            }
                        }

                        if ((TN[0])) {
                            // TRokMc must be read before the script, because the script clears
                            // ndowo and faz_ndowo_add needs the value it held before.
                            A61();
                            if ((!IsEmpty(DN[4]))) {
                                if ((rd[0])) {
                                    // The row comparison is true when either part differs. Posting
                                    // month 3 against combo month 4 of the same year gives true
                                    // and stops the cancellation.
                                    SqlSetCommand(" select (:_rok_kal,:_mc_kal) <> (:_rok_kal_combo::int2,:_mc_kal_combo::int2) ");
                                    SqlAddParameter("_rok_kal", DN[0]);
                                    SqlAddParameter("_mc_kal", DN[1]);
                                    SqlAddParameterT<short>("_rok_kal_combo", rok_combo);
                                    SqlAddParameterT<short>("_mc_kal_combo", mc_combo);
                                    SqlOpenQuery();
                                    var qTest = ReadSelect();

                                    if ((qTest[0]))
                                    {
                                        ShowM("Błąd. Rok,Mc ksiegowania różny od miesiąca wybranego z komba startowego.", "Rejestracja faktur zakupowych", 0);
                                        return;
                                    }
                                }
                            }

                            // The statements run in this order. First zsz_ks_faz is called with -1
                            // and a null date, then the row's ks_dekret entries are deleted, then
                            // faz_ndowo_add receives the old ndowo (-1 when there was none).
                            // Finally the row is reset to status 2 and colour 12 with no posting
                            // date or ndowo, and trigger faz_add_icolor is disabled so it does not
                            // fire on that update.
                            s1 = "\r\n                                \r\n                                " +
                                    "SELECT modulf1.zsz_ks_faz(:idd::int8,-1::int2,null::date);\r\n                                " +
                                    "DELETE FROM ks_dekret WHERE id_ks_faz = :idd;\r\n                                " +
                                    "SELECT modulf1.faz_ndowo_add(:idd::bigint, :_ndowo::numeric,:_id_sl_sd::bigint,:_rok::smallint,:_mc::smallint);\r\n                                " +
                                    "ALTER TABLE ks_faz disable trigger faz_add_icolor;\r\n                                " +
                                    "UPDATE ks_faz SET d_ksieg=null,lporz=0,status=2,bloka_dekr = false, ndowo = null, osoba_dekr = null, icolor =12  WHERE id = :idd;\r\n                                " +
                                    "ALTeR TABLE ks_faz enable trigger faz_add_icolor;" +
                                    "\r\n" +
                                    "\r\n                                ";
                            SqlSetCommand(s1);
                            SqlAddParameterT<long>(":idd", TRokMc[4]);
                            SqlAddParameter("_ndowo", TRokMc[3]);
                            SqlAddParameterT<long>("_id_sl_sd", TRokMc[2]);
                            SqlAddParameterT<short>("_rok", TRokMc[0]);
                            SqlAddParameterT<short>("_mc", TRokMc[1]);
                            SqlOpenDml();
                            ShowM("Dekretacja anulowana", "Rejestracja faktur zakupowych", 0);
                            GridRefresh("ZR01",TRokMc[4]);
                        }
                        else {
                            // Reloading TRokMc here supplies the id for the grid refresh.
                            A61();
                            ShowM("Miesiąc archiwalny! Nie można anulować dekretacji.", "Rejestracja faktur zakupowych", 0);
                            GridRefresh("ZR01",TRokMc[4]);
                            return;

                        }
                        GridRefresh("ZR01",TRokMc[4]);
                        return;
                    }
                }
            }

        }
    }
}
