/*
 * Looks up an exchange rate through a database function and, when none comes back, adds a new rate
 * record. A03 must run after A01 because it tests the R that A01 left behind.
 */
using System;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01VELSAVIK_kurs : AlgorBase
    {
        public void A01()
        {
            // The order of these names fixes T[0] to T[3] for the parameters below.
            T = ReadField(new string[] { "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs" });
            SqlSetCommand("SELECT iksys.kurs_walut(:_id::int8,:data::date,:nr_tab::int2,:kurs::numeric)");
            SqlAddParameterT<Int64>("_id", T[0]);
            SqlAddParameterT<DateTime>("data", T[1]);
            SqlAddParameterT<Int16>("nr_tab", T[2]);
            SqlAddParameterT<Decimal>("kurs", T[3]);
            SqlOpenQuery();
            R = ReadSelect();
            // A returned rate overwrites the rate field and moves focus to the date cell. An empty
            // result leaves the field as it was.
            if (!IsEmpty(R[0]))
            {
                SaveField("kurs", R[0]); PanelSetCurrentCell("data");
            }            
        }
        
        public void A03()
        {
            if (IsEmpty(R[0]))
            {
                T = ReadField(new string[] { "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs" });
                SqlSetCommand("SELECT iksys.kurs_walut_id_add(:_id::int8,:data::date,:nr_tab::int2,:kurs::numeric,:kwotaw::numeric)");
                SqlAddParameterT<Int64>("_id", T[0]);
                SqlAddParameterT<DateTime>("data", T[1]);
                SqlAddParameterT<Int16>("nr_tab", T[2]);
                SqlAddParameterT<Decimal>("kurs", T[3]);
                // The amount parameter is always passed as zero.
                SqlAddParameterT<Decimal>("kwotaw", 0d);
                SqlOpenQuery();
            }
        }
    }
}
