/*
 * Opens the two queries the report prints from: first the company header into TFirma, then one row
 * per account and calendar month in query slot 0. Each row holds konto, nazwa, rm_kal, opening
 * p_wn/p_ma, month m_wn/m_ma, cumulative n_wn/n_ma, balance s_wn/s_ma and konto_druk. That is the
 * t1[0] to t1[11] order A01 reads. Account-months are dropped when all of p and m are zero and
 * il_rek counts no ks_zsz_m rows up to that month. Rows are ordered by account, then by month.
 */
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
  public partial class ANALKONTZL2 : ReportBase
  {
    public void A90()
    {
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,"+
                   "miejsdata,godzmin "+
                   "FROM iksys.v_firma ",0);
      SqlOpenQuery(0);
      // TFirma is read out before slot 0 is given the analysis query below.
      TFirma = (object[])ReadSelect(0);
      // Each account in the year and books range is paired with every distinct calendar month
      // between (rokKala, mcKala) and (rokKalb, mcKalb); rm.mc is that month's book month. For
      // each pair, p sums 'B' rows up to mcb plus 'M' rows before mca. m takes the 'M' rows of
      // that month. n sums 'M' rows from mca to that month, then has p added. Example: p_wn 100,
      // p_ma 0 and month sums 50 and 30 give n 150 and 30, so s_wn is 120 and s_ma is 0. Equal
      // sides give 0 on both.
      anal = @"
              select y.konto,
                     nazwa,rm_kal,p_wn,p_ma,m_wn,m_ma,n_wn,n_ma,s_wn,s_ma,
                     modulf1.konto_space(y.konto::text, pcil::integer[]) as konto_druk
              from (
                    select s.konto,s.nazwa,s.rm_kal, il_rek,
                           p_wn,p_ma,m_wn,m_ma,p_wn+n_wn as n_wn,p_ma+n_ma as n_ma,
                           case when p_wn+n_wn>p_ma+n_ma then p_wn+n_wn-p_ma-n_ma else 0.00 end as s_wn,
                           case when p_wn+n_wn>p_ma+n_ma then 0.00 else p_ma+n_ma-p_wn-n_wn end as s_ma
                    from (
                          select m.id_ks_zsz,s.rm_kal, s.konto,s.nazwa,count(case when m.mc>=0 and m.mc<=s.mc then 1 else null end) as il_rek,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.wn,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.wn,0.00) else 0.00 end ) as p_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=:mcb then coalesce(m.ma,0.00) else 0.00 end ) +
                                 sum( case when rodz='M' and m.mc>=0 and m.mc< :mca then coalesce(m.ma,0.00) else 0.00 end ) as p_ma,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.wn,0.00) else 0.00 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =s.mc then coalesce(m.ma,0.00) else 0.00 end ) as m_ma,
                                 sum( case when rodz='M'and m.mc>=:mca and m.mc<=s.mc then coalesce(m.wn,0.00) else 0.00 end ) as n_wn,
                                 sum( case when rodz='M'and m.mc>=:mca and m.mc<=s.mc then coalesce(m.ma,0.00) else 0.00 end ) as n_ma
                          from ks_zsz_m m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join ( select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                    from ks_zsz_m
                                                    where (rok_kal,mc_kal) between (:rokKala,:mcKala) and (:rokKalb,:mcKalb)
                                                    group by mc,rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:roka,:ksiegia) and (:rokb,:ksiegib) and pk.poza_bil=:pb
                                     ) as s on s.id=id_ks_zsz
                          WHERE true
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
                       ) s
                   ) y
            left join
               ( select z.konto as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka,:ksiegia)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka,:ksiegia)
                  where coalesce(z.konto,'-')<>'-'
                  group by z.konto,p_konto,cil
                ) q
                on trim(q.konto)=trim(y.konto)
               where (p_wn,p_ma,m_wn,m_ma)<>(0.00,0.00,0.00,0.00) or il_rek>0
               order by konto,rm_kal
             ";
      // The text holds two uppercase WHERE keywords, the account filter and the outer "WHERE
      // true"; the other filters are written in lowercase. WarSelekt is added with a trailing AND
      // wherever Replace places it.
      if (WarSelekt != "")
      {
        anal = Replace(anal, "WHERE", "WHERE " + WarSelekt + " AND ");
      }

      SqlSetCommand(this.anal);
      // These values go in without the Int16 and byte casts A83 applies.
      SqlAddParameter("roka", this.roka);
      SqlAddParameter("rokb", this.rokb);
      SqlAddParameter("ksiegia", this.ksiegia);
      SqlAddParameter("ksiegib", this.ksiegib);
      SqlAddParameter("mca", this.mca);
      SqlAddParameter("mcb", this.mcb);
      // The calendar bounds decide which months become rows, while mca and mcb decide which book
      // months feed the opening and cumulative sums.
      SqlAddParameter("mcKala", this.mcKala);
      SqlAddParameter("rokKala", this.rokKala);
      SqlAddParameter("mcKalb", this.mcKalb);
      SqlAddParameter("rokKalb", this.rokKalb);
      SqlAddParameter("pb", this.pozabil);
      // The analysis rows now occupy slot 0, the slot TFirma was read from above.
      SqlOpenQuery(0);
    }
  }
}
