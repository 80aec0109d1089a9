/*
 * Builds and opens a fixed-asset query covering a range of months. It first converts two calendar
 * year/month pairs (a and b) into accounting month and year with modulf1.rmkal_rm_m and
 * modulf1.rmkal_rm_r. It then joins each asset to its summed ledger movements, adds the user's
 * filter WarSelekt, and opens the query. The results are left in the shared fields TDATA, TROK1,
 * TROK2, roki, mies and s1 to s3.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
         public void A90()
         {
             SqlSetCommand(
                             @" SELECT :mcKal,:rokKal ");
             SqlOpenQuery();
             TDATA = (object[])ReadSelect();

             // Column 0 is the accounting month and column 1 the accounting year for the start
             // pair rokKala/mcKala.
             SqlSetCommand(
                             @" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
             SqlAddParameter("_rok", rokKala);
             SqlAddParameter("_mc", mcKala);
             SqlOpenQuery();
             TROK1 = (object[])ReadSelect();
             roki = TROK1[1];
             mies = TROK1[0];

             // The same conversion runs for the end pair. Only TROK2[0], its month, is used below,
             // so both ends of the range are read within year TROK1[1].
             SqlSetCommand(
                             @" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'S1'::varchar)::int2, modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'S1'::varchar)::int2  ");
             SqlAddParameter("_rok", rokKalb);
             SqlAddParameter("_mc", mcKalb);
             SqlOpenQuery();
             TROK2 = (object[])ReadSelect();




             // bo is the month-0 balance. m_wn and m_ma cover months mies1 to mies2, n_wn and n_ma
             // cover month 1 to mies2, and saldo is bo+n_wn-n_ma. For example, with bo 1000,
             // mies1=3 and mies2=5, an increase of 200 in month 2, 300 in month 4 and a decrease
             // of 100 in month 5 give m_wn 300, m_ma 100, n_wn 500, n_ma 100 and saldo 1400. The
             // left joins and coalesce give 0 for assets with no rows.
             s1 =
            @"
                select s.typam,lpad(grupa,3,'0') as gr,grupa,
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
                       e.nr_fabryczny,
                       e.pozabil
                from st_stewi e
                left join st_stam s on e.id=s.id_st_stewi
                left join st_kst k on e.id_st_kst=k.id
                left join (select sm0.id_st_stam,
                                  coalesce(sum(sm0.bo),0) as bo,
                                  coalesce(sum(sm0.m_wn),0) as m_wn,
                                  coalesce(sum(sm0.m_ma),0) as m_ma,
                                  coalesce(sum(sm0.n_wn),0) as n_wn,
                                  coalesce(sum(sm0.n_ma),0) as n_ma,
            				      coalesce(sum(sm0.bo+sm0.n_wn-sm0.n_ma),0) as saldo
                          from ( select id_st_stam,
                                        mc,
                                        coalesce(sum( case when  mc=0 then (coalesce(wzw_da,0)-coalesce(wzm_da,0)) else 0 end ),0) as bo,
                                        coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then wzw_da else 0 end ),0) as m_wn,
                                        coalesce(sum( case when mc>=:mies1 and mc <=:mies2 then wzm_da else 0 end ),0) as m_ma,
                                        coalesce(sum( case when mc<=:mies2 and mc>0 then wzw_da else 0 end ),0) as n_wn,
                                        coalesce(sum( case when mc<=:mies2 and mc>0 then wzm_da else 0 end ),0) as n_ma
                                from st_stam_k
                                where mc <=:mies2 and exists (select id 
                                                              from st_stam 
                                                              where id=id_st_stam and rok=:roki)
                                group by id_st_stam,mc ) as sm0 group by sm0.id_st_stam
                         ) as sm on sm.id_st_stam=s.id
                ";
            s2 =
              @"WHERE  s.rok=:roki ";

                // A non-empty filter is put ahead of the year test, so "nrinw='1'" gives "WHERE
                // nrinw='1' AND s.rok=:roki".
                if (WarSelekt != "")
                {
                    s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
                }
            s3 = @" order by grupa,analityka   ";

            SqlSetCommand(s1 + s2 + s3);
            // The values are bound straight from TROK1 and TROK2: the start year, the start month
            // and the end month.
            SqlAddParameter("roki", TROK1[1]);
            SqlAddParameter("mies1", TROK1[0]);
            SqlAddParameter("mies2", TROK2[0]);

            SqlOpenQuery();
        }
   }
}
