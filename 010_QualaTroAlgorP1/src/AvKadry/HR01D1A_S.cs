/*
 * Checks whether the record's date range overlaps another range with the same id_ka_przebieg_pracy
 * in ka_przebieg_pracy_wyl and warns if it does; A09, A10 and A12 all then run algorithm HR01D1A
 * step 33.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01D1A_S : AlgorBase
    {
        public void A09()
        {
            T = (object[]) ReadField("id", "id_ka_przebieg_pracy", "d_od", "d_do");

            // A row overlaps unless it ends before d1 or starts after d2; for example, days 10–20
            // against 15–30 gives true. The descending sort puts any true first, so one row
            // decides.
            SqlSetCommand(" SELECT case when :d1::date>d_do or :d2::date<d_od then false else true end from ka_przebieg_pracy_wyl where id<>:_id and id_ka_przebieg_pracy=:id_ka_przebieg_pracy order by 1 desc limit 1");

            // Excluding the record's own id stops an edited row from matching itself.
            SqlAddParameter("_id", T[0]);
            SqlAddParameter("id_ka_przebieg_pracy", T[1]);
            SqlAddParameter("d1", T[2]);
            SqlAddParameter("d2", T[3]);

            SqlOpenQuery(3);

            KOM = (object[])ReadSelect(3);

            if (IsSelect && KOM[0])
                ShowM("UWAGA !!!\nPodany zakres dat pokrywa się już z istniejącym");

            RunAlgor("HR01D1A", 33);
        }

        public void A10()
        {
            RunAlgor("HR01D1A", 33);
        }

        public void A12()
        {
            RunAlgor("HR01D1A", 33);
        }
    }
}
