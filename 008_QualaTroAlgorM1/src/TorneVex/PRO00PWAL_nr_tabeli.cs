/*
 * Refreshes the kurs field when the user changes the table number. A01 stores the currency id,
 * rate date and table number in K, so it must run before A02 compares against K. A02 rereads these
 * fields plus kurs into T and asks the database function iksys.kurs_walut for a rate. If that rate
 * is empty, A02 falls back to the newest table-1 rate for the currency.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex {
    public class PRO00PWAL_nr_tabeli : AlgorBase {
        public void A01()
        {
            K = (object[])ReadField("id_ks_waluta","data_kurs","nr_tabeli");
        }
        public void A02()
        {
            T = (object[])ReadField("id_ks_waluta","data_kurs","nr_tabeli","kurs");
            // A new lookup runs only when nr_tabeli differs from its K value; a change to the
            // currency or date alone leaves kurs untouched.
            if (
                !Equals(T[2], K[2])
                )
            {
                SqlSetCommand(" SELECT iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric)"
                ,0);
                SqlAddParameterT<Int64>("id",T[0]);
                SqlAddParameterT<DateTime>("data",T[1]);
                SqlAddParameterT<Int16>("nr_tab",T[2]);
                SqlAddParameterT<decimal>("kurs",T[3]);
                SqlOpenQuery(0, null);
                R = (object[])ReadSelect(0);
                if (
                !IsEmpty(R[0])
                )
                {
                    SaveField("kurs",R[0]);
                    return;
                }
                else
                {
                    // This fallback ignores both the chosen date and the edited table number, so
                    // R[2] is the rate from the latest table-1 row.
                    SqlSetCommand(" SELECT data_kurs,nr_tabeli,kurs FROM ks_waluta_kurs WHERE id_ks_waluta=:_id AND nr_tabeli=1 ORDER BY data_kurs DESC LIMIT 1 "
                    ,0);
                    SqlAddParameterT<Int64>("_id",T[0]);
                    SqlOpenQuery(0, null);
                    R = (object[])ReadSelect(0);
                    // Zero is written only when table 1 has no rate for this currency; a returned
                    // row's rate is saved as kurs.
                    if (
                    !IsSelect
                    )
                    {
                        SaveField("kurs",0.0);
                    }
                    else
                    {
                        SaveField("kurs",R[2]);
                    }

                }

            }

        }
    }
}
