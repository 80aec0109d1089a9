/*
 * Records the opening and closing of bank deposits from the current bookkeeping entry. When R5[0]
 * is not empty, it loads the bank row and the entry's fields. A PostgreSQL regex match of the
 * entry's credit account against the bank's deposit account pattern then picks the path. A match
 * offers to insert a new ks_lokata row. Otherwise a match on the debit account offers to set the
 * closing date of an existing row. Both paths need a document number and a contractor id, and the
 * user can cancel either one in an input box.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    using System.Windows.Forms;
    using QualaTro.Algor;

    public partial class KR01DEK : AlgorBase
    {

        public void A10()
        {

            // LNumer[0] later holds the input box result, and the value "Cancel" stops the insert
            // or update.
            LNumer = Tabl(0, "");

            if (!IsEmpty(R5[0]))
            {
                KS = ReadFieldMasterMaster("id_sl_bank");

                SqlSetCommand(" SELECT id_ks_waluta,konto_lokat,w_fifo FROM sl_bank WHERE id=:_id");
                SqlAddParameter("_id", KS[0]);
                SqlOpenQuery();
                // KW[1] is the bank's deposit account pattern, which both regex checks below use.
                KW = ReadSelect();

                // The KB indexes are 0 credit account, 1 document number, 2 contractor id, 3
                // zlepr, 4 document date and 5 debit account.
                KB = ReadField("konto_ma", "nr_dowodu", "id_kontr_perso", "zlepr", "d_dowodu", "konto_wn");

                // ~ is PostgreSQL regex matching. A NULL on either side gives NULL, which coalesce
                // turns into false, so Z[0] is always a boolean.
                SqlSetCommand(" SELECT coalesce(:_konto_bank::varchar ~ :_konto_slownik,false)");
                SqlAddParameterT<string>("_konto_bank", KB[0]);
                SqlAddParameterT<string>("_konto_slownik", KW[1]);

                SqlOpenQuery();
                dynamic[] Z = ReadSelect();
                if (Z[0] == true)
                {
                    if (!IsEmpty(KB[1]))
                    {
                        if (!IsEmpty(KB[2]))
                        {
                            SqlSetCommand(" SELECT * FROM ks_lokata WHERE nr_lokaty=:_nr_lokaty AND id_kontr_perso=:_id_kontr_perso ");
                            SqlAddParameter("_nr_lokaty", KB[1]);
                            SqlAddParameter("_id_kontr_perso", KB[2]);
                            SqlOpenQuery();
                            DL = ReadSelect();

                            // No deposit has this number for this contractor, so creating one is
                            // offered. An existing deposit is left untouched.
                            if (!IsSelect)
                            {
                                LNumer[0] = MyInputBox("TextBox", "Czy chcesz założyć nową lokatę o numerze? ", KB[1], "");

                                if (LNumer[0] != "Cancel")
                                {
                                    // The document date becomes the opening date, and the bank id
                                    // from the master record ties the deposit to its bank.
                                    SqlSetCommand(" Insert into ks_lokata (nr_lokaty,id_kontr_perso,zlepr,data_zalozenia,id_sl_bank) values (:_nr_lokaty,:_id_kontr_perso,:_zlepr,:_data_zal,:_id_sl_bank)");
                                    SqlAddParameter("_nr_lokaty", KB[1]);
                                    SqlAddParameter("_id_kontr_perso", KB[2]);
                                    SqlAddParameter("_zlepr", KB[3]);
                                    SqlAddParameter("_data_zal", KB[4]);
                                    SqlAddParameter("_id_sl_bank", KS[0]);
                                    SqlOpenDml();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This runs only when the credit account did not match. The debit account is
                    // tested against the same pattern, and a null pattern is replaced by a fixed
                    // literal.
                    SqlSetCommand(" SELECT coalesce(:_konto_bank::varchar ~coalesce(:_konto_slownik,'<><><'),false)");
                    SqlAddParameterT<string>("_konto_bank", KB[5]);
                    SqlAddParameterT<string>("_konto_slownik", KW[1]);

                    SqlOpenQuery();
                    dynamic[] W = ReadSelect();

                    if (W[0] == true)
                    {
                        if (!IsEmpty(KB[1]))
                        {
                            if (!IsEmpty(KB[2]))
                            {
                                SqlSetCommand(" SELECT id FROM ks_lokata WHERE nr_lokaty=:_nr_lokaty AND id_kontr_perso=:_id_kontr_perso ");
                                SqlAddParameter("_nr_lokaty", KB[1]);
                                SqlAddParameter("_id_kontr_perso", KB[2]);
                                SqlOpenQuery();
                                dynamic[] L = ReadSelect();

                                // Closing is offered only when the deposit already exists, and
                                // L[0] is its id.
                                if (IsSelect)
                                {
                                    LNumer[0] = MyInputBox("TextBox", "Czy chcesz zlikwidować lokatę o numerze? ", KB[1], "");

                                    if (LNumer[0] != "Cancel")
                                    {
                                        SqlSetCommand(" UPDATE ks_lokata SET data_rozwiazania=:_data_zal WHERE id=:_id");
                                        SqlAddParameter("_id", L[0]);
                                        SqlAddParameter("_data_zal", KB[4]);
                                        SqlOpenQuery();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The grid is refreshed only when r is true, while the counters and d_ksi are updated
            // on every call.
            if (r)
            {
                GridRefresh("KR01DEK");
            }

            RefreshCounters();

            d_ksi = Data();

        }
    }

}
