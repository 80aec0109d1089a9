using QualaTro.Algor;
using System;

namespace QualaTro.Algor.M1.CyvoDor
{
    /// <summary>
    /// Klasa algorytmu znacznika. Oryginalna nazwa "OR01_nr_tabeli"
    /// </summary>
    public class OR01_nr_tabeli : AlgorBase
    {
        /// <summary>
        /// Funkcja A01. Ustawia tablicę wczytywanych pól (odczyt z bazy).
        /// </summary>
        public void A01()
        {
            K = ReadField("id_ks_waluta", "data_kurs", "nr_tabeli");
        }
        
        /// <summary>
        /// Funkcja A02. Po zmianie numeru tabeli ponownie ustala kurs waluty.
        /// </summary>
        public void A02()
        {
            T = ReadField("id_ks_waluta", "data_kurs", "nr_tabeli", "kurs");
            // Index 2 is nr_tabeli in both snapshots, so the rate is looked up again only when the
            // table number changed since A01 read the fields.
            if(!Equals(T[2], K[2]))
            {
                SqlSetCommand(" SELECT iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric) ");
                SqlAddParameterT<long>("id",T[0]);
                SqlAddParameterT<DateTime>("data",T[1]);
                SqlAddParameterT<short>("nr_tab",T[2]);
                SqlAddParameterT<decimal>("kurs",T[3]);
                SqlOpenQuery();
                R = ReadSelect();
                if(!IsEmpty(R[0]))
                {
                    SaveField("kurs", R[0]);
                    return;
                }
                // Fallback when the function returned nothing: newest rate from table 1 for this
                // currency.
                SqlSetCommand(" SELECT data_kurs,nr_tabeli,kurs FROM ks_waluta_kurs WHERE id_ks_waluta=:id AND nr_tabeli=1 ORDER BY data_kurs DESC LIMIT 1 ");
                SqlAddParameterT<long>("id",T[0]);
                SqlOpenQuery();
                R = ReadSelect();
                // Rate is zeroed only when table 1 has no rows; if a row exists, its rate is
                // saved as kurs.
                if(!IsSelect)
                {
                    SaveField("kurs", 0.0);
                }
                else
                {
                    SaveField("kurs", R[2]);
                }
            }
        }
        
    }
}
