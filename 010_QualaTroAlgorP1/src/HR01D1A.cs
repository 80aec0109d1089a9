/*
 * Warns, without blocking, when the entered date range overlaps existing rows for the same person:
 * first other ka_przebieg_pracy rows, then, if any of three flags is set, ka_umowy rows. Both
 * checks reuse query slot 3 and KOM.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1
{
namespace AvKadry
{
public partial class HR01D1A: AlgorBase
{
    public void A09()
    {
        T = ReadField(new []{"id","id_ka_perso","d_od","d_do","staz","nagroda","odprawa"});
        // Stored ranges are widened by one day on each side, so adjacent ranges also count as
        // overlapping; descending order puts any true first.
        SqlSetCommand(@" SELECT (d_od-interval'1 day',d_do+ interval'1 day') overlaps (:d1::date,:d2::date) from ka_przebieg_pracy where id<>:_id and id_ka_perso=:id_ka_perso order by 1 desc limit 1");
        SqlAddParameter("_id",T[0]);
        SqlAddParameter("id_ka_perso",T[1]);
        SqlAddParameter("d1",T[2]);
        SqlAddParameter("d2",T[3]);
        SqlOpenQuery(3);
        KOM= ReadSelect(3);
        if(IsSelect && KOM[0]){ShowM(@"UWAGA !!!
Podany zakres dat pokrywa się już z istniejącym
 Spowoduje to nieuzasadnione zwiększenie lat pracy ");}
        // Null flags count as false.
        if(Coalesce(T[4],false)==true || Coalesce(T[5],false)==true || Coalesce(T[6],false)==true)
        {
            // A null d_end counts as 2099-01-01, so open-ended contracts match any d1 up to that
            // date.
            SqlSetCommand(@" SELECT  true,d_start from ka_umowy where  id_ka_perso=:id_ka_perso and d_start<=:d2::date and coalesce(d_end,'2099-01-01'::date)>=:d1::date order by 1 desc limit 1");
            SqlAddParameter("id_ka_perso",T[1]);
            SqlAddParameter("d1",T[2]);
            SqlAddParameter("d2",T[3]);
            SqlOpenQuery(3);
            KOM= ReadSelect(3);
            if(IsSelect && KOM[0])
            {
              ShowM(@"UWAGA !!!
Podany zakres dat pokrywa się z zatrudnieniem w umowach. 
  Data zatrudnienia "+ToString(KOM[1]));                
            }
        }
        
    }

}

}
}
