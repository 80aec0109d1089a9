/*
 * Recomputes the kurs field when nr_tabeli changes. The current and old field values are compared,
 * and on a difference a database function gets the current id, date, table number and kurs; its
 * result, or zero when it returns nothing, is written back to kurs.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAP_nr_tabeli : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField(
                                "id_ks_waluta",
                                "data_kurs",
                                "nr_tabeli",
                                "kurs"
                                );
            K = ReadFieldOld(
                            "id_ks_waluta",
                            "data_kurs",
                            "nr_tabeli"
                            );
            // Only the table number is compared, so a change to id_ks_waluta or data_kurs alone
            // leaves kurs as it is; object.Equals treats two nulls as equal.
            if (!Equals(T[2], K[2]))
            {
                // The casts in the SQL fix the argument types, matching the generic types of the
                // parameters added below.
                SqlSetCommand
                    (
                        "select iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric)"                       
                    );
                SqlAddParameterT<long>(
                            "id",
                            T[0]
                            );
                SqlAddParameterT<DateTime>(
                            "data",
                            T[1]
                            );
                SqlAddParameterT<short>(
                            "nr_tab",
                            T[2]
                            );
                SqlAddParameterT<decimal>(
                            "kurs",
                            T[3]
                            );
                SqlOpenQuery(0);
                R = (object[])ReadSelect();
                if (!IsEmpty(R[0]))
                {
                    SaveField(
                                "kurs",
                                R[0]
                                );
                }
                else
                {
                    // An empty result sets kurs to zero instead of keeping the earlier value.
                    SaveField(
                                "kurs",
                                0d
                                );
                }
            }
        }
    }
}
