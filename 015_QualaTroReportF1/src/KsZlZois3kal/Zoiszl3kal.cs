/*
 * Gathers data for a report: A90 reads the company header for the report date, then, only when p31
 * and p32 differ, opens a query listing account numbers cut to p32 characters with their names.
 * The date d is read once and used as a query parameter.
 */
namespace QualaTro.Report.F1.KsZlZois3kal
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;

    public partial class ZOISZL3KAL : Eden.Algor.ReportBase

    {
        private dynamic name;

        public void A90()
        {
            d = Data();

            // The last column joins the place name with the date d, formatted as dd.mm.yyyy
            // followed by "r.".
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin," +
                "miejsc::text||', dn. '::text||to_char(:d::timestamp,'dd.mm.yyyy r.'::text) " +
                "FROM iksys.v_firma ");
            SqlAddParameter("d", d);
            SqlOpenQuery();
            // The cast throws if ReadSelect returns anything other than an object array.
            TFirma = (object[])ReadSelect();

            if (p31 != p32)
            {
                // rpad to 16 characters makes short account numbers long enough to cut, so with
                // p32 = 3 both "201" and "201-05" become "201" and are grouped into one row. The
                // row comparison spans from book ksiegia of the year before rokKala up to book
                // ksiegib of rokKala.
                s2 = "\r\n" +
                     "            select substring(rpad(s.konto,16) for :p32) as konto , modulf1.nazwa_konta_one(substring(rpad(s.konto,16) for :p32)||'|'||s.rok::text||'|'||s.ksiegi::text) as nazwa\r\n" +
                     "            from ks_zsz s\r\n" +
                     "            left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)\r\n" +
                     "            WHERE (s.rok,s.ksiegi) between (:rokKala-1,:ksiegia) and (:rokKala,:ksiegib) and pk.poza_bil=:pb\r\n" +
                     "            group by substring(rpad(s.konto,16) for :p32)\r\n" +
                     "            order by konto\r\n               ";
                SqlSetCommand(s2);
                SqlAddParameter("roka", roka);
                SqlAddParameter("rokb", rokb);
                SqlAddParameter("rokKala", rokKala);
                SqlAddParameter("ksiegia", ksiegia);
                SqlAddParameter("ksiegib", ksiegib);
                SqlAddParameter("p32", p32);
                SqlAddParameter("pb", pozabil);
                SqlOpenQuery();
            }
        }

    }
}
