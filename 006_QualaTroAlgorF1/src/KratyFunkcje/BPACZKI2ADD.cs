/*
 * Adds a package to the current grating order and moves the package grid onto it. A00 reads the
 * master record into T and stops with a message when status is 0 and icolor is 12 or 1; otherwise,
 * with status 0, it offers to send the order to production. It then inserts a package through
 * kraty.paczki_exe, refreshes the package grids and seeks the typed or highest package number.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPACZKI2ADD : AlgorBase
    {
        public void A00()
        {
            // Later steps index this as T[0] id, T[1] status, T[2] icolor; T[0] feeds every query.
            T = (object[])ReadFieldMasterMaster("id", "status", "icolor");
            if ((T[1] == 0))
            {
                if ((T[2] == 12))
                {
                    ShowM("Zlecenie nie jest przeliczone - przekazanie do produkcji nie nastąpi", "Kraty", 0, 2);
                    // Returning here leaves the database unchanged.
                    result = false;
                    return;
                }
                if ((T[2] == 1))
                {
                    ShowM("Zlecenie zawiera błędnie przeliczone pozycje - przekazanie do produkcji nie nastąpi", "Kraty", 0, 2);
                    result = false;
                    return;
                }

                //Zmiana statusu zlecenia
                k = ShowM("Zlecenie nie jest przekazane ma produkcje \nCzy chcesz przesłać zlecenie do realizacji ?", "Kraty", 4, 0);
                // The order is sent to production only when the prompt returns 6.
                if (k == 6)
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT kraty.zl_realizacja(:idd::bigint)");
                    SqlAddParameter("idd", T[0]);
                    SqlOpenDml();
                    GridRefresh("PRR02", T[0]);
                    GridRefreshMyForm("PRR04A");
                    ProgressStop();
                }
            }

            //Wpisanie pozycji na paszport
            numerp = GetToolStripValue("PACZKI2", "PACZKI2_numerp");
            st = "";
            // Package id 0 and an empty id list go with the typed number; the first returned
            // column is shown as a message.
            SqlSetCommand(" SELECT kraty.paczki_exe('insert_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,'0'::text, :_numerp::text);");
            SqlAddParameterT<Int64>("_id_zlec", T[0]);
            SqlAddParameterT<Int64>("_id_paczki", 0);
            SqlAddParameterT<String>("_idy", st);
            SqlAddParameterT<String>("_numerp", numerp);
            SqlOpenQuery();
            KOM = (object[])ReadSelect(0);
            if (KOM[0] != "")
            {
                ShowM(KOM[0], "Komunikat", 0, 2);
            }
            GridRefresh("PACZKI2POZ");
            GridRefresh("PACZKI2SPEC");

            // Without a usable number, the highest paczkanr over all orders sharing this order's
            // rok_kal and nr_zlec is sought, e.g. packages 1, 2, 3 seek 3.
            if (IsEmpty(numerp) || numerp == "PACZKI2_numerp")
            {
                s = @"
                        select max(paczkanr) 
                        from kraty.kr_paczki 
                        where id_kr_zlec in ( select id 
                                              from kraty.kr_zlec 
                                              where (rok_kal, nr_zlec) = any( select rok_kal, nr_zlec 
                                                                              from kraty.kr_zlec 
                                                                              where id = :_id_zlec ))

                    ";

                SqlSetCommand(s);
                SqlAddParameterT<Int64>("_id_zlec", T[0]);
                SqlOpenQuery();
                NUMER = (object[])ReadSelect(0);
                if (IsSelect)
                {
                    GridRecordSeek("PACZKI2POZ", "paczkanr", ToString(NUMER[0]));
                }
            }
            else
            {
                GridRecordSeek("PACZKI2POZ", "paczkanr", ToString(numerp));
            }

            // Clearing the field makes the next call fall back to the highest number.
            SetToolStripValue("PACZKI2", "PACZKI2_numerp", "");
        }
    }
}
