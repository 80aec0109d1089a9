/*
 * Splits the master record's period into year and month, passes them with its id to a database
 * function, then refreshes three grids and the counters.
 */
using System.Linq.Expressions;
namespace QualaTro.Algor.P1.Kadry
{
    public class BHS32F : AlgorBase
    {
        public void A00()
        {

            T = (object[])ReadFieldMaster(new string[] { "okr_zatr", "id_ka_umowy" });
            // Year comes from the first four characters and month from positions 5–6, so the
            // period text must be shaped like YYYY-MM.
            r = Substring(T[0], 0, 4);
            m = Substring(T[0], 5, 2);
            _r = ToInt(r);
            _m = ToInt(m);

            SqlSetCommand(" SELECT place.kontrakty_harmonogram(:r::smallint, :m::smallint,:_id::bigint) ");
            SqlAddParameter("r", _r);
            SqlAddParameter("m", _m);
            SqlAddParameter("_id", T[1]);
            SqlOpenDml();
            GridRefresh("HR05V2");
            GridRefresh("HR05V2BZ");
            GridRefresh("HS32");
            RefreshCounters();
        }

        public BHS32F()
        {
        }
    }
}
