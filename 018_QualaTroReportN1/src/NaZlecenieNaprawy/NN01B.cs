/*
 * Loads report data for one record, whose id is the first element of TidPanel, by running three
 * parameterized SQL queries in turn. Each query goes through the same sequence: SqlSetCommand,
 * SqlAddParameter, SqlOpenQuery with a slot index, then ReadSelect on that slot.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    public partial class NN01B : ReportBase
    {
        public void A80()
        {
            // Builds the number as register/sub-register/number; coalesce turns a missing
            // sub-register into an empty string, so its slash is dropped.
            s1 = @"
            		SELECT
            		rej.rejestr||'/'||coalesce(rej_s.rejestr||'/','')||nap.numer::text as numer, nap.nr_rejestracyjny
            		FROM na_zlec_naprawy nap
            		JOIN na_zlec_rejestry rej ON nap.id_na_zlec_rejestry = rej.id AND nap.id =:_id
                       LEFT JOIN mg_rejestry rej_s ON rej.id_mg_rejestry = rej_s.id
            	";

            // The command must be set before the parameter is added and before the query is opened
            // in slot 0.
            SqlSetCommand(s1);
            SqlAddParameter("_id", TidPanel[0]);
            SqlOpenQuery(0);
            // The result is cast to object[] and kept in TNum.
            TNum = (object[])ReadSelect(0);

            // Selects only 'NOR' hour rows, ordered by lporz, with 31 per-day columns where null
            // becomes 0.
            s2 = @"
            	SELECT
            		cz.lporz, me.imie||' '||me.nazwisko, cz.mc_kal,
            		coalesce(cz.g01,0),coalesce(cz.g02,0),coalesce(cz.g03,0),coalesce(cz.g04,0),coalesce(cz.g05,0),
            		coalesce(cz.g06,0),coalesce(cz.g07,0),coalesce(cz.g08,0),coalesce(cz.g09,0),coalesce(cz.g10,0),
            		coalesce(cz.g11,0),coalesce(cz.g12,0),coalesce(cz.g13,0),coalesce(cz.g14,0),coalesce(cz.g15,0),
            		coalesce(cz.g16,0),coalesce(cz.g17,0),coalesce(cz.g18,0),coalesce(cz.g19,0),coalesce(cz.g20,0),
            		coalesce(cz.g21,0),coalesce(cz.g22,0),coalesce(cz.g23,0),coalesce(cz.g24,0),coalesce(cz.g25,0),
            		coalesce(cz.g26,0),coalesce(cz.g27,0),coalesce(cz.g28,0),coalesce(cz.g29,0),coalesce(cz.g30,0),coalesce(cz.g31,0)
            		FROM na_zlec_czas cz
            		JOIN na_mechanicy me ON cz.id_na_mechanicy = me.id
            		JOIN na_rodz_godz go ON go.id=cz.id_na_rodz_godz AND cz.id_na_zlec_naprawy =:_id and go.rodz='NOR' order by lporz
            	";

            SqlSetCommand(s2);
            SqlAddParameter("_id", TidPanel[0]);
            SqlOpenQuery(1);
            // This result is read but not kept in a field here.
            ReadSelect(1);

            // The name is cut to 27 characters; with PostgreSQL ||, nr_rw is null if any joined
            // part is missing.
            s3 = @"
            		SELECT
            		ma.lporz, ma.ilosc, substring(ma.nazwa for 27), ma.opis, mag.magazyn||'/'||td.typdo||'/'||velsavik.numer::text	as nr_rw
            		FROM na_zlec_materialy ma
            		LEFT JOIN mg_velsavik_pozycje poz ON ma.id_mg_velsavik_pozycje = poz.id
            		LEFT JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
            		LEFT JOIN mg_dowody td ON velsavik.id_mg_dowody = td.id
            		LEFT JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id
            		WHERE ma.id_na_zlec_naprawy=:_id
            	";

            SqlSetCommand(s3);
            SqlAddParameter("_id", TidPanel[0]);
            SqlOpenQuery(2);
            TMa = (object[])ReadSelect(2);


        }
    }
}
