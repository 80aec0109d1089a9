/*
 * Validates a start date against the contract date, and renumbers the record through a database
 * function when the start date's year or the aneks value changes.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.P1.IxbeNia {
    public class HR14_d_od : AlgorBase {
        public void A02() {
            DN = ReadField(new string[] { "d_umowy", "d_od" });
            // The comparison runs only when both dates are set; otherwise the check passes
            // silently.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0])) {
                if (DN[1] < DN[0]) {
                    ShowM("'Data od' jest wcześniejsza od 'Data umowy'", "Komunikat", 0, 3);
                    result = false;
                }
            }
        }

        public void A03() {
            dynamic[] current = ReadField(new string[] { "d_od", "aneks" });
            dynamic previous = ReadFieldOld(new string[] { "d_od", "aneks" });
            // A missing old date yields year 2999, so a first entry normally registers as a year
            // change.
            SqlSetCommand(" SELECT extract(year from :d1::date)::int2,coalesce(extract(year from :d2::date)::int2,2999) ", 0);
            SqlAddParameterT<DateTime>("d1", current[0]);
            SqlAddParameterT<DateTime>("d2", previous[0]);
            SqlOpenQuery(0, null);
            dynamic[] years = ReadSelect(0);
            if (!Equals(years[0], years[1]) || !Equals(current[1], previous[1])) {
                T = ReadField(new string[] { "id_ka_oddzial", "rodzaj_um" });
                SqlSetCommand(" SELECT iksys.ka_umowa_nr(:_oddzial::int8,:_rok::int2,:rodzaj::varchar,null::int2) ", 0);
                SqlAddParameterT<long>("_oddzial", T[0]);
                // years[0] is the current start date's year, passed on as the numbering year.
                SqlAddParameter("_rok", years[0]);
                SqlAddParameter("rodzaj", T[1]);
                SqlOpenQuery(0, null);
                TId = ReadSelect(0);
                // The fetched number is stored only for records with no aneks value.
                if (!IsEmpty(TId[0]) && IsEmpty(current[1])) {
                    SaveField("numer", TId[0]);
                }
            }
        }
    }
}
