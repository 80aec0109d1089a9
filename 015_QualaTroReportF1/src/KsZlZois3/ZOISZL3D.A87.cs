/*
 * Builds a trial-balance style SQL query over ledger accounts, runs it and loads the result into a
 * grid. For each account it sums debits (wn) and credits (ma) from ks_zsz_md per calendar month,
 * as opening (rodz B), current-month and cumulative movements. It nets the cumulative figures into
 * a debit or credit balance and groups them by an account prefix of length p31 under a parent
 * prefix of length p32. Placeholder words in the SQL text are replaced before the command is set,
 * then parameters are bound. The query is opened into slot 2, which DTVSqlLoadF then reads.
 */
using System.Linq;

using QualaTro.Algor;



namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3D : ReportBase
    {
        /// <summary>
        /// Expects mca..rokb, the calendar bounds, ledger range, p31, p32, pozabil, roz_wyn,
        /// obroty_zero, salda_zero and WarSelekt to be set before the call.
        /// </summary>
        public void A87()
        {
            // saldo is the cumulative wn minus ma per account; for wn 500 and ma 200 it gives 300,
            // so s_wn is 300 and s_ma is 0. p_wn and p_ma are set only when a prefix group has
            // both s_wn and s_ma nonzero: for s_wn 300 and s_ma 100 they give 200 and 0. The rm
            // subquery adds a row from :_mcb, :_rokKalb and :_mcKalb and keeps max(mc) per
            // calendar month. It is joined on true, so every selected account gets that month's mc
            // as the upper bound of its sums. The right join keeps accounts with no movement, and
            // coalesce turns their sums into zeros. The pcil array starts with the plan account's
            // length followed by the joined quantities, and konto_space takes it to format the
            // account.
            s1 = @"
            select modulf1.konto_space(zz.konto::text, pcil::integer[]) as konto,
                   nazwa,
                   b_wn,b_ma,m_wn,m_ma,r_wn,r_ma,s_wn,s_ma,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)>coalesce(s_ma,0.00) then coalesce(s_wn,0.00)-coalesce(s_ma,0.00) else 0.00 end as p_wn,
                   case when coalesce(s_wn,0.00)<>0.00 and coalesce(s_ma,0.00)<>0.00 and coalesce(s_wn,0.00)<coalesce(s_ma,0.00) then coalesce(s_ma,0.00)-coalesce(s_wn,0.00) else 0.00 end as p_ma,
                   pk_konto,pk_nazwa
            from (
            select text_one(konto) as konto,
                   case
                      when :p31=16 then text_one(nazwa)
                      else modulf1.nazwa_konta_one(konto||'|'||rok::text||'|'||ksiegi::text)
                   end as nazwa,
                   rm_kal,
                   sum(b_wn) as b_wn, sum(b_ma) as b_ma,
                   sum(m_wn) as m_wn, sum(m_ma) as m_ma,
                   sum(r_wn) as r_wn, sum(r_ma) as r_ma,
                   sum(n_wn) as n_wn, sum(n_ma) as n_ma,
                   sum(s_wn) as s_wn, sum(s_ma) as s_ma,
                   text_one(pk_konto) as pk_konto,
                   ''::text as pk_nazwa
            from (
                   select id_ks_zsz,
                          rok,ksiegi, substring(konto for :p31) as konto, nazwa, substring(konto for :p32) as pk_konto,
                          rm_kal, b_wn, b_ma, m_wn, m_ma, r_wn, r_ma, n_wn, n_ma,                         
                          case when saldo>0 then saldo  else 0 end as s_wn,
                          case when saldo<0 then -saldo else 0 end as s_ma
                   from (
                          select m.id_ks_zsz,z.rm_kal,   z.rok,z.ksiegi,z.konto,z.nazwa,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as b_wn,
                                 sum( case when rodz='B' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as b_ma,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.wn,0) else 0 end ) as m_wn,
                                 sum( case when rodz='M' and m.mc =z.mc then coalesce(m.ma,0) else 0 end ) as m_ma,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as r_wn,
                                 sum( case when rodz='M' and m.mc>=0 and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as r_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0) else 0 end ) as n_wn,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.ma,0) else 0 end ) as n_ma,
                                 sum( case when m.mc>=0  and m.mc<=z.mc then coalesce(m.wn,0)-coalesce(m.ma,0) else 0 end ) as saldo
                          from ks_zsz_md m
                          right join (
                                       select s.id,rm.mc,rm.rok_kal||'.'||lpad(rm.mc_kal::text,2,'0') as rm_kal   ,s.rok,s.ksiegi,rpad(s.konto,16) as konto,s.nazwa
                                       from ks_zsz as s
                                       right join (
                                                    select max(mc) as mc,rok_kal,mc_kal
                                                    from (
                                                          select DISTINCT ON (rok_kal,mc_kal) mc,rok_kal,mc_kal
                                                          from ks_zsz_md
                                                          where false and (rok_kal,mc_kal) between (:_rokKala,:_mcKala) and (:_rokKalb,:_mcKalb)
                                                          group by mc,rok_kal,mc_kal
                                                          union all
                                                          select :_mcb::smallint as mc,:_rokKalb::smallint as rok_kal,:_mcKalb::smallint as mc_kal
                                                         ) x
                                                    group by  rok_kal,mc_kal
                                                  ) as rm on true
                                       left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1 and pk.rok=s.rok and pk.ksiegi=s.ksiegi)
                                       WHERE (s.rok,s.ksiegi) between (:_roka,:_ksiegia) and (:_rokb,:_ksiegib) and pk.poza_bil=:pb
                                              and coalesce(roz_wyn,'')~:roz_wyn
                                     ) as z on z.id=id_ks_zsz
                          group by m.id_ks_zsz,rm_kal    ,rok,ksiegi,konto,nazwa
                        ) xx
                  ) yy
                  obroty_zero
                 /* tomek 17102016 smg konto 580 where b_wn<>0.00 or b_ma<>0.00 or m_wn<>0.00 or m_ma<>0.00 or r_wn<>0.00 or r_ma<>0.00  or n_wn<>0.00 or n_ma<>0.00*/
            group by substring(konto for :p31),substring(konto for :p32),rm_kal
              ) zz
            left join
               (
                 select konto,max(pcil) as pcil
                 from (
                   select substring(z.konto for :p31) as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:_roka,:_ksiegia)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:_roka,:_ksiegia)
                  where coalesce(z.konto,'-')<>'-'
                 ) x
                 group by konto
                ) q
                on trim(q.konto)=trim(zz.konto)
               salda_zero
               order by zz.konto,rm_kal
               ";


            // Heading text for the first period column, taken from the start calendar month and
            // year; the second heading stays empty.
            nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
            nazwa_rm2 = "";

            // Narrows the selection condition to the s.konto column under a separate name. The
            // query text itself uses WarSelekt.
            WarSelekt2 = SubWarSelekt(WarSelekt, "s.konto");

            // obroty_zero sits after the yy subquery and before the prefix grouping. Leaving it
            // empty keeps accounts whose movements are all zero; otherwise those rows are dropped
            // before summing.
            if (obroty_zero)
                s1 = Replace(s1, "obroty_zero", "");
            else
                s1 = Replace(s1, "obroty_zero", " where ( b_wn<>0.00 or b_ma<>0.00 or m_wn<>0.00 or m_ma<>0.00 or r_wn<>0.00 or r_ma<>0.00  or n_wn<>0.00 or n_ma<>0.00 ) ");

            // salda_zero sits after the pcil join and before the ordering. Replacing it with the
            // filter drops grouped rows whose debit and credit balances are both zero.
            if (salda_zero)
                s1 = Replace(s1, "salda_zero", "");
            else
                s1 = Replace(s1, "salda_zero", " where (s_wn<>0 or s_ma<>0) ");

            // WHERE in upper case appears once in the text, on the ks_zsz year, ledger,
            // off-balance and roz_wyn filter. Extra conditions are placed in front of the existing
            // ones and joined with AND.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }

            // Every placeholder must be replaced before this call, because the text passed here is
            // final and only parameters are bound afterwards.
            SqlSetCommand(s1);
            SqlAddParameter("_mca", mca);
            SqlAddParameter("_roka", roka);
            SqlAddParameter("_mcb", mcb);
            SqlAddParameter("_rokb", rokb);
            SqlAddParameter("_mcKala", mcKala);
            SqlAddParameter("_rokKala", rokKala);
            SqlAddParameter("_mcKalb", mcKalb);
            SqlAddParameter("_rokKalb", rokKalb);
            SqlAddParameter("_ksiegia", ksiegia);
            SqlAddParameter("_ksiegib", ksiegib);
            // p31 and p32 are bound as short because the SQL uses them as substring lengths and
            // compares p31 with 16, where it uses the stored name instead of the nazwa_konta_one
            // lookup.
            SqlAddParameterT<short>("p31", p31);
            SqlAddParameterT<short>("p32", p32);
            SqlAddParameter("pb", pozabil);
            SqlAddParameter("roz_wyn", roz_wyn);

            // Runs the prepared command into result slot 2, the slot DTVSqlLoadF reads next.
            SqlOpenQuery(2, null);



            // When the detail prefix is longer than the parent prefix, the load gets 12 as its
            // last argument; otherwise it gets -1.
            if (p31 > p32)
                DTVSqlLoadF(2, "Q", 12);
            else
                DTVSqlLoadF(2, "Q", -1);



        }

    }
}
