/*
 * Builds and runs one report query that lists, for each budget object (sl_obiekt row) of the
 * chosen year, books and version, its plan, meldunki and execution entries. The SQL is kept as
 * text in the shared field s1. It is then edited by plain string replacement: an optional extra
 * filter is spliced into the branch WHERE clauses, and a placeholder comparison is turned into a
 * real operator. Only after that editing are the command set, the parameters bound and the query
 * opened, so the order of steps in A81 matters.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT4 : ReportBase
    {
        /// <summary>
        /// Reads the fields etap, pmw, WarSelekt, etapRok, roka, ksiegia and wersja, which must be
        /// set before the call; it also overwrites etap, _etap and _pmw.
        /// </summary>
        public void A81()
        {
            // Three union all branches share one column shape: ks_plan_b gives sort_mpk '1' and
            // pmw 'P', ks_meldunki_spec reached through ks_meldunki gives '2' and 'M' and uses
            // cena0 and wart0, and ks_plan_w gives '3' and 'W'. Each branch starts from sl_obiekt
            // with left joins, so an object without entries still yields a row with null entry
            // columns and netto 0. netto_pop sums the values of earlier stages (etap < :_etap) per
            // object, and n_kw_p0 comes from budzet.sel_planzsz2.
            s1 = @"
            select dzial,poz, nazwa0, coalesce(n_kw_p0,0),sort_mpk, pmw, netto_pop, coalesce(zrodlo,'0') as zrodlo, etap, rodzaj,
                   nazwa, jmiar, ilosc, cena, coalesce(netto,0), data, st_vat, suby,
                   0.0 as n_kw_p0s, ''::text as nr_rejestracyjny, 0.0 as netto_pop_e
            from (
            select rpad( coalesce(so.sub3,''),4,' ') as dzial, rpad(so.pozycja::text,4,' ') as poz, so.nazwa as nazwa0, x.n_kw_p0,
                   '1'::character varying as sort_mpk, 'P'::character varying as pmw, coalesce(pb2.netto_pop,0.0) as netto_pop,
                   pb.zrodlo, pb.etap, pb.rodzaj, pb.nazwa,jm.jmiar, pb.ilosc, pb.cena,
                   coalesce(pb.wartosc,0.0) as netto,  pb.data, vat.st_vat,
                   coalesce(so.sub1,'')||' '||coalesce(so.sub2,'')||' '||coalesce(so.sub3,'') as suby
            from sl_obiekt so
            left join ks_plan_b pb on pb.id_sl_obiekt=so.id  and  pb.zrodlo~'R|M|P|K|S|E|O'  and  pb.etap===:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join mg_slin sli on sli.id=pb.id_mg_slin
            left join ( select pb.id_sl_obiekt, sum(pb.wartosc) as netto_pop, sum(round(wartosc*(vat.st_vat_n+100)/100,2)) as brutto_pop
                        from ks_plan_b pb
                        join sl_obiekt so on so.id=pb.id_sl_obiekt and (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where pb.zrodlo~'R|M|P|K|S|E|O' and  pb.etap<:_etap
                        group by pb.id_sl_obiekt
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join  budzet.sel_planzsz2(:_rok::smallint, :_etap::smallint, :_ksiegi::smallint,:_wersja::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
            union all
            select rpad( coalesce(so.sub3,''),4,' ') as dzial, rpad(so.pozycja::text,4,' ') as poz, so.nazwa as nazwa0, x.n_kw_p0,
                   '2'::character varying as sort_mpk, 'M'::character varying as pmw, coalesce(pb2.netto_pop,0.0) as netto_pop,
                   pb.zrodlo, pb.etap, pb.rodzaj, pb.nazwa,jm.jmiar, pb.ilosc, pb.cena0, coalesce(pb.wart0,0.0) as netto, pb.data,  vat.st_vat,
                   coalesce(so.sub1,'')||' '||coalesce(so.sub2,'')||' '||coalesce(so.sub3,'') as suby
            from sl_obiekt so
            left join ks_meldunki mel on mel.id_sl_obiekt=so.id
            left join ks_meldunki_spec pb on pb.id_ks_meldunki=mel.id  and  pb.zrodlo~'R|M|P|K|S|E|O'  and  pb.etap===:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join mg_slin sli on sli.id=pb.id_mg_slin
            left join ( select mel.id_sl_obiekt, sum(pb.wart0) as netto_pop, sum(round(wart0*(vat.st_vat_n+100)/100,2)) as brutto_pop
                        from sl_obiekt so
                        join ks_meldunki mel on mel.id_sl_obiekt=so.id
                        join ks_meldunki_spec pb on pb.id_ks_meldunki=mel.id and pb.zrodlo~'R|M|P|K|S|E|O' and  pb.etap<:_etap
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
                        group by mel.id_sl_obiekt
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join  budzet.sel_planzsz2(:_rok::smallint,:_etap::smallint,:_ksiegi::smallint,:_wersja::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
            union all
            select rpad( coalesce(so.sub3,''),4,' ') as dzial, rpad(so.pozycja::text,4,' ') as poz, so.nazwa as nazwa0, x.n_kw_p0,
                   '3'::character varying as sort_mpk, 'W'::character varying as pmw, coalesce(pb2.netto_pop,0.0) as netto_pop,
                   pb.zrodlo, pb.etap, pb.rodzaj, pb.nazwa, jm.jmiar, pb.ilosc, pb.cena, coalesce(pb.wartosc,0.0) as netto,pb.data,  vat.st_vat,
                   coalesce(so.sub1,'')||' '||coalesce(so.sub2,'')||' '||coalesce(so.sub3,'') as suby
            from sl_obiekt so
            left join ks_plan_w pb on pb.id_sl_obiekt=so.id  and  pb.zrodlo~'R|M|P|K|S|E|O'  and  pb.etap===:_etap
            left join mg_jmiar jm on jm.id=pb.id_mg_jmiar
            left join sl_vat vat on vat.id=pb.id_sl_vat
            left join mg_slin sli on sli.id=pb.id_mg_slin
            left join ( select pb.id_sl_obiekt, sum(pb.wartosc) as netto_pop, sum(round(wartosc*(vat.st_vat_n+100)/100,2)) as brutto_pop
                        from ks_plan_w pb
                        join sl_obiekt so on so.id=pb.id_sl_obiekt and (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
                        left join sl_vat vat on vat.id=pb.id_sl_vat
                        where pb.zrodlo~'R|M|P|K|S|E|O' and  pb.etap<:_etap
                        group by pb.id_sl_obiekt
                      ) pb2 on pb2.id_sl_obiekt=so.id
            left join  budzet.sel_planzsz2(:_rok::smallint,:_etap::smallint,:_ksiegi::smallint,:_wersja::character varying)
                                 x( rok smallint, ksiegi smallint, wersja integer, id_ks_planzsz bigint, id_sl_obiekt bigint, pozycja integer,nazwa character varying,
                                    sub1 character varying, sub2 character varying, sub3 character varying, sub4 character varying, sub5 character varying, sub6 character varying, sub7 character varying, sub8 character varying,
                                    m_kw_p0 numeric, m_kw_p0s numeric, m_kw_w0 numeric, m_kw_w0s numeric, m_kw_w1 numeric, m_kw_w1s numeric,
                                    n_kw_p0 numeric, n_kw_p0s numeric, n_kw_w0 numeric, n_kw_w0s numeric, n_kw_w1 numeric, n_kw_w1s numeric )
                       on x.id_sl_obiekt=so.id
            WHERE (so.rok,so.ksiegi,so.wersja::text)=(:_rok,:_ksiegi,:_wersja::text)
             ) x
            order by dzial,poz,sort_mpk,
                     case when zrodlo='R' then 2
                          when zrodlo='M' then 3
                          when zrodlo='P' then 5
                     end,
                     etap,data,rodzaj
                    ";

            // An empty stage is replaced by 100. With etapRok true, the entry filter becomes
            // pb.etap <= 100 and netto_pop sums the stages below 100. _etap is left empty in that
            // case, so it does not show the substituted value.
            if (IsEmpty(etap)) { etap=100; _etap=""; } else { _etap = ToString(etap); }
            // Only sets the _pmw label here; the query itself always returns all three branches
            // whatever pmw holds.
            if (pmw=="CW") { _pmw = "Wykonanie";
            } else if (pmw=="BM") { _pmw = "Meldunki"; }
               else { _pmw = "Plan"; }

            // The filter is inserted directly after the uppercase WHERE that closes each of the
            // three branches, and AND joins it to the existing year/books/version test. The
            // subqueries use lowercase where, so they are not written as targets. WarSelekt must
            // therefore be a valid boolean condition over the branch aliases such as so, pb or x.
            if (WarSelekt!="") {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // "===" is not valid SQL, so this replacement must happen before SqlSetCommand. It
            // decides whether the current entries cover every stage up to _etap or exactly that
            // stage. The netto_pop subqueries keep their strict < either way.
            if (etapRok == true)
              { s1 = Replace(s1, "===", "<="); }
              else
              { s1 = Replace(s1, "===", "="); }
            // The command text must be final at this point, because the parameters are added to it
            // afterwards.
            SqlSetCommand(s1);
            // The SQL names _rok and _ksiegi are bound from the fields roka and ksiegia, not from
            // fields of the same name.
            SqlAddParameter("_rok",roka);
            SqlAddParameter("_ksiegi",ksiegia);
            // etap is bound after the empty-to-100 substitution above, so the database sees 100 in
            // that case.
            SqlAddParameter("_etap",etap);
            SqlAddParameter("_wersja",wersja);
            // Runs the query once every parameter used in the text has been added; each of _rok,
            // _ksiegi, _etap and _wersja occurs in all three branches.
            SqlOpenQuery();
        } 
    }
}
