/*
 * Appends bank statements from the temporary table ks_bank_temp into ks_bank by calling the
 * database function modulf1.bank_dopisanie, either for every pending statement (input "X") or for
 * one statement number typed by the user. A00 does anything only when RecCount is positive; before
 * each append it checks whether ks_bank already holds that statement number for the bank and year,
 * and it passes only unmatched ones to the function. A function result of "4" ends the run with a
 * non-chronological warning. Otherwise the KR05 and KR05RAP grids are refreshed and the message in
 * komunikat is shown.
 */
using System;
using System.Linq;
namespace QualaTro.Algor.BankRenmeVex.KsBankImport
{
    public class BANKDOPISANIE : AlgorBase
    {
        /// <summary>
        /// Holds the raw input-box reply, compared to "Cancel", "X" and "0" as a string and
        /// converted with ToInt for a single statement number.
        /// </summary>
        private dynamic wyciagi;
        public void A00()
        {
            il = RecCount();
            if ((il) > (0))
            {
                id_sl_bank = GetToolStripValue("BF01","BF01_id_sl_bank");
                komunikat = "Dopisanie zakończone";
                wyciagi = "";
                wyciagi = MyInputBox("TextBox", "Podaj numer wyciągu do dopisania \n" + "( X dopisuje wszystkie wyciągi)", wyciagi, "");
                // An empty reply or "Cancel" leaves without refreshing grids or showing a message.
                if ((wyciagi) == ("Cancel") || IsEmpty(wyciagi))
                    return;
                if ((wyciagi) == ("X"))
                {
                    // Rows come in bank, then statement-number order, and are appended one by one
                    // in that order.
                    SqlSetCommand(" SELECT id_sl_bank,nr_rap,rok,mc from ks_bank_temp order by id_sl_bank,nr_rap ");
                    SqlOpenQuery(1);
                    ProgressStart();
                    dynamic by;
                    while (SqlRead(1, out by))
                    {
                        // The UNION with -1 makes max return -1 when no matching statement exists,
                        // e.g. number 5 absent gives the single row -1, so -1 means "not yet
                        // appended".
                        SqlSetCommand(" SELECT max(nr_rap) FROM (SELECT nr_rap FROM ks_bank WHERE nr_rap = :nr AND id_sl_bank = :id_b AND rok=:rk UNION SELECT -1) a ");
                        SqlAddParameter("nr", by[1]);
                        SqlAddParameter("id_b", by[0]);
                        SqlAddParameter("rk", by[2]);
                        // Slots 3 and 2 are used inside the loop, apart from slot 1, which the
                        // loop is reading.
                        SqlOpenQuery(3);
                        TNumer = ReadSelect(3);
                        if ((TNumer[0]) == (-1))
                        {
                            // The parameters take the temp row's columns in select order: bank id,
                            // statement number, year, month.
                            SqlSetCommand(" select modulf1.bank_dopisanie(:ids::bigint, :n::integer, :r::smallint, :m::smallint);");
                            SqlAddParameter("ids", by[0]);
                            SqlAddParameter("n", by[1]);
                            SqlAddParameter("r", by[2]);
                            SqlAddParameter("m", by[3]);
                            SqlOpenQuery(2);
                            TWyn = ReadSelect(2);
                            // Result "4" stops at this row, so later rows are not appended and the
                            // grids are not refreshed.
                            if (ToString(TWyn[0]) == "4")
                            {
                                ShowM("Wczytywany wyciąg nie jest chronologiczny", "Import wyciągów bankowych zakończony", 0, 2);
                                ProgressStop();
                                return;
                            }
                        }
                    }
                    ProgressStop();
                }
                else
                {
                    // Unlike the "X" path, this check filters on rok_kal against rokKal.
                    SqlSetCommand(" SELECT max(nr_rap) FROM (SELECT nr_rap FROM ks_bank WHERE nr_rap = :nr AND id_sl_bank = :id_b AND rok_kal=:rk UNION SELECT -1) a ");
                    SqlAddParameter("nr", ToInt(wyciagi));
                    SqlAddParameterT<Int64>("id_b", id_sl_bank);
                    SqlAddParameter<short>("rk", rokKal);
                    SqlOpenQuery(0);
                    TNumer = ReadSelect(0);
                    // Entering "0" appends nothing; it only assigns id to s and falls through to
                    // the refresh and message.
                    if (ToString(wyciagi) == "0")
                    {
                        s = id;
                    }
                    else if ((TNumer[0]) == (-1))
                    {
                        ProgressStart();
                        TRmc = ReadField2(new string[] { "rok", "mc" });
                        // A zero year or month from the current record means there is nothing to
                        // load.
                        if ((TRmc[0]) == (0) || (TRmc[1]) == (0))
                        {
                            ShowM("Dopisanie przerwane - brak pozycji do wczytywania", "Bank", 0, 2);
                            ProgressStop();
                            return;
                        }
                        SqlSetCommand(" select modulf1.bank_dopisanie(:ids::bigint, :n::integer, :r::smallint, :m::smallint);");
                        SqlAddParameterT<Int64>("ids",id_sl_bank);
                        SqlAddParameter("n", ToInt(wyciagi));
                        SqlAddParameter("r", TRmc[0]);
                        SqlAddParameter("m", TRmc[1]);
                        SqlOpenQuery(1);
                        TWyn = ReadSelect(1);
                        if (ToString(TWyn[0]) == "4")
                        {
                            ShowM("Wczytywany wyciąg nie jest chronologiczny", "Import wyciągów bankowych zakończony", 0, 2);
                            ProgressStop();
                            return;
                        }
                        ProgressStop();

                    }
                    else
                        komunikat = "Podany wyciąg jest już dopisany";
                }

                GridRefreshForm("Bank","KR05");
                GridRefreshForm("Bank","KR05RAP");
                ShowM(komunikat, "Import wyciągów bankowych zakończony", 0, 0);
            }
        }
    }
}
