/*
 * Builds a per-record summary for the year, with a report titled "Zestawienie umorzeń". A03 prints
 * the header rows and assembles one SQL query from a fixed body, a selection filter and a
 * month-aggregate fragment chosen by bo. It then binds the year and month range, runs the query
 * and sorts the result.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
        public void A03()
        {
            tp = Tabl(1, -1, 4, 5, 6, 7, 8, 9);
            DTVDru("DTA", "p05", "tp");

             LineMove(2, "p01");

            DruP("p04", "Zestawienie umorzeń",    "", "", "", "", "", "", "");
            DruP("p01","Grupa",    "Gr.", "Stan BO", nag,"", "Obroty narastające","","Saldo");
            DruP("p02","   \t  "," \t","       ",    "Zmniejszenia","Zwiększenia", "Zmniejszenia", "Zwiększenia", "");

            // The inner subquery groups st_stam_k rows of year :roki by record and month, up to
            // month :mies2. The outer one sums those groups per record. Only month 0 feeds bo, as
            // uzw minus uzm. saldo is bo - n_wn + n_ma, so bo 100, n_wn 30 and n_ma 10 give 80.
            // The left joins plus coalesce keep records that have no monthly rows, with zero
            // amounts.
            s11 = @"
                select s.typam,
                       lpad(grupa,3,'0') as gr,
                       grupa,
                       coalesce((select opis from st_kst where trim(e.grupa)=trim(kods) limit 1),'') as opis,
                       coalesce(bo,0) as bo,
                       coalesce(m_wn,0) as m_wn,
                       coalesce(m_ma,0) as m_ma,
                       coalesce(n_wn,0) as n_wn,
                       coalesce(n_ma,0) as n_ma,
                       coalesce(saldo,0) as saldo,
                       nrinw,
                       id_st_rodzs,
                       nazwa,
                       nowy,
                       id_st_wlas,
                       analityka,
                       k.kods,
                       e.pozabil
                from st_stewi e
                left join  st_stam s on e.id=s.id_st_stewi
                left join st_kst k on e.id_st_kst=k.id
                left join (select sm0.id_st_stam,
                                  coalesce(sum(sm0.bo),0) as bo,
                                  coalesce(sum(sm0.m_wn),0) as m_wn,
                                  coalesce(sum(sm0.m_ma),0) as m_ma,
                                  coalesce(sum(sm0.n_wn),0) as n_wn,
                                  coalesce(sum(sm0.n_ma),0) as n_ma,
            				      coalesce(sum(sm0.bo-sm0.n_wn+sm0.n_ma),0) as saldo
                           from ( select id_st_stam,
                                         mc,
                                         coalesce(sum( case when mc=0 then (coalesce(uzw,0)-coalesce(uzm,0)) else 0 end ),0) as bo,
            							 xxx
                                 from st_stam_k
                                 where mc <=:mies2 and exists ( select id 
                                                                from st_stam 
                                                                where id=id_st_stam and rok=:roki)
                                group by id_st_stam,mc ) as sm0
                           group by sm0.id_st_stam ) as sm on sm.id_st_stam=s.id
                ";

            s2 = @"WHERE  s.rok=:roki ";
            s3 = @" order by grupa,analityka ";
            // The filter goes just after the keyword, so s2 must start with "WHERE". For example,
            // WarSelekt "x" gives "WHERE x AND  s.rok=:roki".
            if (WarSelekt!="")
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");


            // An empty bo is normalised to "", which matches neither "N" nor "T" and so takes the
            // final branch.
            bo = IsEmpty(bo) ? "" : bo;

            dynamic am;
            // m_* columns cover months :mies1 to :mies2. n_* columns cover month 1 to :mies2, so
            // month 0 stays only in bo. uzm feeds the wn side and uzw the ma side.
            if (bo == "N")
            {
                am=@"
            		    coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then uzm else 0 end ),0) as m_wn,
                        coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then coalesce(uzw,0) else 0 end ),0) as m_ma,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then uzm else 0 end ),0) as n_wn,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then coalesce(uzw,0) else 0 end ),0) as n_ma
            		";
            }
            else if (bo == "T")
            {
                // With "T", only rata is counted, on the ma side, and both wn columns come out as
                // zero.
                am = @"
            		    coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then 0 else 0 end ),0) as m_wn,
                        coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then coalesce(rata,0) else 0 end ),0) as m_ma,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then 0 else 0 end ),0) as n_wn,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then coalesce(rata,0) else 0 end ),0) as n_ma
              	  ";
            }
            else
            {
                // Any other bo value adds uzw and rata together on the ma side, while the wn side
                // still takes uzm.
                am = @"
            		    coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then uzm else 0 end ),0) as m_wn,
                        coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then (coalesce(uzw,0)+coalesce(rata,0)) else 0 end ),0) as m_ma,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then uzm else 0 end ),0) as n_wn,
                        coalesce(sum( case when mc<=:mies2 and mc>0 then (coalesce(uzw,0)+coalesce(rata,0)) else 0 end ),0) as n_ma
            		";
            }

            // The fragment replaces the xxx placeholder after the bo column, completing the inner
            // select list.
            s11 = Replace(s11, "xxx", am);


            

            // The parts are joined in order: select, WHERE, ORDER BY.
            SqlSetCommand(s11 + s2 + s3);
            // The year comes from TROK1[1], the start month from TROK1[0] and the end month from
            // TROK2[0]. If the start month is later than the end month, every m_* column sums to
            // zero.
            SqlAddParameter("roki", TROK1[1]);
            SqlAddParameter("mies1", TROK1[0]);
            SqlAddParameter("mies2", TROK2[0]);
            SqlOpenQuery(1);

            SqlOpenQuery(1);
            object[] n1 = Tabl(1);
            object[] n2 = Tabl(3, 0);
            SqlSorti(1, "tt", n1, n2, 20);
        }
    }
}
