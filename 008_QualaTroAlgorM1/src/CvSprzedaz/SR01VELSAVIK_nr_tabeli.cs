/*
 * When a rate record's table number changes, recomputes its rate through a database function given
 * the current currency, date, table number and rate, and writes the result to kurs.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01VELSAVIK_nr_tabeli : AlgorBase
    {
        public void A02()
        {
            T = ReadField(new[] { "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs" }); K = ReadFieldOld(new[] { "id_ks_waluta", "data_kurs", "nr_tabeli" });
            // Index 2 is nr_tabeli in both reads; if it is unchanged, kurs is left untouched.
            if (!Equals(T[2], K[2]))  //jesli zmieniony nr tabeli
            {
                SqlSetCommand(@"SELECT iksys.kurs_walut(:_id::int8,:data::date,:nr_tab::int2,:kurs::numeric)");
                SqlAddParameterT<long>("_id", T[0]);
                SqlAddParameterT<DateTime>("data", T[1]);
                SqlAddParameterT<short>("nr_tab", T[2]);
                SqlAddParameterT<decimal>("kurs", T[3]);
                SqlOpenQuery();
                R = ReadSelect();
                // An empty result writes 0 rather than keeping the old rate.
                if (IsEmpty(R[0]))
                    SaveField("kurs", 0d);
                else
                    SaveField("kurs", R[0]);
            }
        }
    }
}
