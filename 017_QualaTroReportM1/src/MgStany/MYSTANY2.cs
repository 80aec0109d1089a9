/*
 * Builds PostgreSQL text for a warehouse stock listing and leaves it in the inherited field s1.
 * The named parameters :a_rok, :ksiegia, :a_mc, :b_rok, :ksiegib and :b_mc are still unbound, and
 * the token stany_ujemne is left in place. Each of A90, A92 and A94 overwrites s1 with a union all
 * of document line rows and stock card balance rows that share one column list, then puts in a
 * date literal made from arok_kal and amc_kal. Those two fields must hold the range start before a
 * builder runs, because they are read only at that moment. A90 and A92 also swap the a_przel
 * constants by year.
 */
namespace QualaTro.Report.M1.MgStany
{
    using Eden.Algor;

    /// <summary>
    /// Every builder filters headers by row comparison on (rok, ksiegi, mc), which is
    /// lexicographic. With (:a_rok,:ksiegia,:a_mc) = (2009,1,11) and (:b_rok,:ksiegib,:b_mc) =
    /// (2010,1,2), a header at (2009,2,1) or (2010,0,7) passes, while (2010,1,3) does not. The
    /// month totals from mg_kmg_mc are split by mc against :a_mc and :b_mc alone, without year or
    /// book, so in a range that spans years those splits follow month numbers only. The builders
    /// share only the s1 and rokmc01 fields, which each one overwrites, so whichever ran last
    /// decides the text.
    /// </summary>
    public class MYSTANY2 : ReportBase
    {
        /// <summary>
        /// Builds two parts, wrapped in an outer select that adds no filter or order. The line part
        /// gives one row per document line whose header has opera 1, 2, 5, 7 or 9 in the range,
        /// plus that line's card totals from k_m. The balance part gives one row per card that has
        /// month rows before :a_mc and no matching line in the range, with mc, rok_kal and mc_kal
        /// set to -1. A card with movement therefore gets its opening figures only through the k_m
        /// columns. These repeat identically on each of its lines, so adding them across lines
        /// counts them once per line.
        /// </summary>
        public void A90()
        {
            // The _d columns key on opera times coalesce(opera_ks,1), compared as text. Traced
            // through: opera 1 with opera_ks 1 gives '1', a receipt of ilosc. Opera 2 with
            // opera_ks -1 gives '-2', a receipt of -ilosc valued at -cena0*ilosc. Opera 2 with
            // opera_ks 1 gives '2', an issue. Opera 5 gives '5', which is in both arrays, so it
            // fills receipt and issue columns alike. Opera 9 gives '9', in neither, so quantities
            // stay 0 and r_wartosc_d takes cena1. Opera 1 with opera_ks -1 gives '-1' and all
            // zeros. The smallint cast works because WHERE admits only those five digits.
            this.s1 = @"
            select *
            from (
            select
               rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
               sln.indek   as indek,
               jm1.jmiar   as jmiar,
               poz.cena0   as cena0,
               sln.nazwa   as nazwa,
               coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
               coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
               coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
               coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
               coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
               coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
               coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
               coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
               coalesce(case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])   then coalesce(dmg.opera_ks,1)*poz.ilosc  else 0.00 end,0) as p_ilosc_d,
               coalesce(case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])   then round(coalesce(dmg.opera_ks,1)*poz.cena0*poz.ilosc,2) else 0.00 end,0) as p_wartosc_d,
               coalesce(case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then poz.ilosc  else 0.00 end,0) as r_ilosc_d,
               coalesce(case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00
               end,0) as r_wartosc_d,
               velsavik.rok   as rok,
               velsavik.mc  as mc,
               velsavik.rok_kal as rok_kal,
               velsavik.mc_kal  as mc_kal,
               to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
               rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
               velsavik.numer   as numer,
               poz.lporz   as lporz,
               coalesce(poz.konto, velsavik.konto, '')   as konto,
               velsavik.opera   as opera,
               rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),35,'_')||lpad(coalesce(poz.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)||poz.opera as sort,
               sln.pojemnosc as j_przel,
               case
              when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
              when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
              else 0.00
               end as a_przel
               from mg_velsavik_pozycje poz
               join mg_slin  sln on sln.id = poz.id_mg_slin
               join mg_velsavik   velsavik on velsavik.id = poz.id_mg_velsavik
               join mg_dowody  dmg on dmg.id = velsavik.id_mg_dowody
               join mg_magazyny  mag on mag.id = velsavik.id_mg_magazyny
               left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
               left join mg_kmg  kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0)
               left join
               ( select  id_mg_kmg,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)  else 0.0 end ),0.0) as r_ilosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_ilosc,0.00)  else 0.0 end ),0.0) as r_ilosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_b
               from mg_kmg_mc
               where mc<=:b_mc
               group by id_mg_kmg
               ) k_m on k_m.id_mg_kmg=kmg.id
               WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
              and velsavik.opera = any(ARRAY['1','2','5','7','9'])
              stany_ujemne
            union all
            select
               rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
               sln.indek   as indek,
               jm1.jmiar   as jmiar,
               kmg.cena0   as cena0,
               sln.nazwa   as nazwa,
               coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
               coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
               coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
               coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
               coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
               coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
               coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
               coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
               0.00  as p_ilosc_d,
               0.00  as p_wartosc_d,
               0.00  as r_ilosc_d,
               0.00  as r_wartosc_d,
               kmg.rok   as rok,
               -1  as mc,
               -1  as rok_kal,
               -1  as mc_kal,
               ''  as data,
               'MGKMG'   as typdo,
               0   as numer,
               0   as lporz,
               ''  as konto,
               '5'   as opera,
               rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),35,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(kmg.rok,2000)::text|| rpad('',16,'_')||'0' as sort,
               sln.pojemnosc as j_przel,
               case
              when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
              when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
              else 0.00
               end as a_przel
               from mg_kmg   kmg
               join mg_slin  sln on sln.id = kmg.id_mg_slin
               join mg_magazyny  mag on mag.id = kmg.id_mg_magazyny
               left join mg_jmiar  jm1 on jm1.id = sln.id_mg_jmiar
               left join
               ( select  id_mg_kmg,
               rokmc01 as data,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)  else 0.0 end ),0.0) as r_ilosc_p,
               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_ilosc,0.00)  else 0.0 end ),0.0) as r_ilosc_b,
               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_b
               from mg_kmg_mc
               where mc<:a_mc
               group by id_mg_kmg,data
               ) k_m on k_m.id_mg_kmg=kmg.id
               WHERE (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                     and k_m.id_mg_kmg is not null and
                         not (        kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) in (
                               select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,coalesce(poz.cena0,-1.0000)
                               from mg_velsavik_pozycje poz
                               join mg_velsavik   velsavik on velsavik.id = poz.id_mg_velsavik
                               where velsavik.opera<>'U' and velsavik.opera!~'4|8' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                               union all
                               select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,coalesce(poz.cena_zc,-1.0000)
                               from mg_velsavik_pozycje poz
                               join mg_velsavik   velsavik on velsavik.id = poz.id_mg_velsavik
                               where velsavik.opera = '7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                              )
              stany_ujemne
            ) x
            	";
            // Builds the date literal that stands in for the token rokmc01, which appears in the
            // balance part's k_m subquery as its data column. That column is not carried to the
            // output, where the balance data is ''. With arok_kal 2010 and amc_kal 3 the text
            // reads '2010-3-01'::date, with a space on each side so it cannot run into the
            // neighbouring SQL words. PostgreSQL accepts the one-digit month. The field keeps this
            // value after the call, so it always reflects the builder that ran last.
            this.rokmc01 = " '" + ToString(this.arok_kal) + "-" + ToString(this.amc_kal) + "-01'::date ";
            // Replace is given the bare word rokmc01, so any other text in s1 spelled that way,
            // such as a new alias, would match as well. This step has to come after s1 is
            // assigned, because the assignment just above would otherwise discard the
            // substitution.
            this.s1 = Replace(this.s1, "rokmc01", this.rokmc01);
            // The constant set is chosen from arok_kal and amc_kal, the start of the range, and
            // applied to every row. A range from late 2008 into 2009 therefore keeps the 2008
            // constants throughout. Traced: arok_kal 2008 leaves 1.36 and 2.73; 2009 with amc_kal
            // 2 gives 1.58 and 2.99; 2009 with amc_kal 3, or any later year, gives 1.58 and 3.18.
            // The match is by text, so a new literal containing these digits would change too.
            if (this.arok_kal >= 2009)
            {
                // Both occurrences of this constant, in the line part and in the balance part, are
                // rewritten in one call, so the two parts stay consistent.
                this.s1 = Replace(this.s1, "1.36", "1.58");
                // Only amc_kal <= 2 is tested, so months 1 and 2 of 2009 take 2.99, and so would a
                // zero or negative month. All other months of 2009 fall to the else branch with
                // 3.18.
                if (this.arok_kal == 2009 && this.amc_kal <= 2)
                    this.s1 = Replace(this.s1, "2.73", "2.99");
                else
                    this.s1 = Replace(this.s1, "2.73", "3.18");
            }
        }

        /// <summary>
        /// Same as A90, but with three parts. The middle part adds a second receipt line for each
        /// opera 7 line, priced at cena_zc and joined to mg_kmg by that price. The sort key uses a
        /// 20-character item field and has no opera suffix, so it is not interchangeable with the
        /// key from A90. In the balance part the not in list wraps the prices in coalesce(..., -1),
        /// as in A90, so a null cena0 or cena_zc in a matching line does not make not in yield
        /// null.
        /// </summary>
        public void A92()
        {
            // Unlike A90, the three parts are not wrapped in an outer select. The first part's _d
            // case expressions also lack the outer coalesce, so a line with a null ilosc or cena0
            // that matches a movement code yields null there instead of 0. An opera 7 line shows
            // up twice: in the first part as an issue at cena0, and in the middle part as a
            // receipt that ignores opera_ks. In every sort key mag.magazyn is not wrapped in
            // coalesce, so a null warehouse code makes the whole key null under PostgreSQL's ||
            // rules. rpad and lpad also cut longer values to the given width.
            this.s1 = @"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   poz.cena0   as cena0,
                   sln.nazwa   as nazwa,
                   coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
                   coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
                   coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
                   coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
                   coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
                   coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
                   coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
                   coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])     then coalesce(dmg.opera_ks,1)*poz.ilosc                    else 0.00 end as p_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])     then round(coalesce(dmg.opera_ks,1)*poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00
                   end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto, '')   as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),20,'_')||lpad(coalesce(poz.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           left join mg_kmg    kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0)
                           left join
                                     ( select  id_mg_kmg,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera = any(ARRAY['1','2','5','7','9'])
                                  stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   poz.cena_zc as cena0,
                   sln.nazwa   as nazwa,
                   coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
                   coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
                   coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
                   coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
                   coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
                   coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
                   coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
                   coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
                   poz.ilosc                      as p_ilosc_d,
                   round(poz.cena_zc*poz.ilosc,2) as p_wartosc_d,
                   0.00                           as r_ilosc_d,
                   0.00                           as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto, '')   as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),20,'_')||lpad(coalesce(poz.cena_zc,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)  as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           left join mg_kmg    kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena_zc)
                           left join
                                     ( select  id_mg_kmg,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                              WHERE  velsavik.opera = '7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                    stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   kmg.cena0   as cena0,
                   sln.nazwa   as nazwa,
                   coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
                   coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
                   coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
                   coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
                   coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
                   coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
                   coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
                   coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
                   0.00          as p_ilosc_d,
                   0.00          as p_wartosc_d,
                   0.00          as r_ilosc_d,
                   0.00          as r_wartosc_d,
                   kmg.rok       as rok,
                   -1            as mc,
                   -1            as rok_kal,
                   -1            as mc_kal,
                   ''            as data,
                   'MGKMG'       as typdo,
                   0             as numer,
                   0             as lporz,
                   ''            as konto,
                   '5'           as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),20,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(kmg.rok,2000)::text|| rpad('',16,'_') as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel
                           from mg_kmg         kmg
                           join mg_slin        sln on sln.id = kmg.id_mg_slin
                           join mg_magazyny    mag on mag.id = kmg.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = sln.id_mg_jmiar
                           left join
                                     ( select  id_mg_kmg,
                                               rokmc01 as data,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<:a_mc
                                       group by id_mg_kmg,data
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE  (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                                  and k_m.id_mg_kmg is not null and not (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) in (
                                                                            select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,coalesce(poz.cena0,-1.0000)
                                                                            from mg_velsavik_pozycje poz
                                                                            join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                                                                            where velsavik.opera<>'U' and velsavik.opera!~'4|8' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                                                            union all
                                                                            select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,coalesce(poz.cena_zc,-1.0000)
                                                                            from mg_velsavik_pozycje poz
                                                                            join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                                                                            where velsavik.opera='7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                                                          )
                                          stany_ujemne
            	";
            // Same date literal as in A90, built from arok_kal and amc_kal, so both builders give
            // the balance subquery the same data value for the same fields.
            this.rokmc01 = " '" + ToString(this.arok_kal) + "-" + ToString(this.amc_kal) + "-01'::date ";
            // Must run after the assignment of s1 above. The token occurs only in the balance
            // part's k_m subquery here too.
            this.s1 = Replace(this.s1, "rokmc01", this.rokmc01);
            // Year and month thresholds match A90 exactly. Keeping them in step means both
            // builders pick the same a_przel constants for the same range start, which matters if
            // their outputs are compared or swapped.
            if (this.arok_kal >= 2009)
            {
                // Changes this constant in all three parts at once, since each part carries the
                // same a_przel case expression.
                this.s1 = Replace(this.s1, "1.36", "1.58");
                if (this.arok_kal == 2009 && this.amc_kal <= 2)
                    this.s1 = Replace(this.s1, "2.73", "2.99");
                else
                    this.s1 = Replace(this.s1, "2.73", "3.18");
            }
        }

        /// <summary>
        /// Builds three parts like A92 but puts no card totals on line rows: every _p and _b column
        /// of the two line parts is 0, so those figures come only from the balance part. That part
        /// has no not in exclusion and sums months up to :b_mc. As a result, every card with month
        /// rows in the range gets one balance row, whether or not it also has lines, carrying both
        /// opening sums (before :a_mc) and period sums (:a_mc to :b_mc). Balance rows are marked
        /// with typdo 'BO_SP'.
        /// </summary>
        public void A94()
        {
            // The column list differs from A90 and A92: there is no j_przel or a_przel, and
            // velsavik_nazwa, taken from dmg.nazwa and empty on balance rows, comes last. Code
            // that reads columns by position sees a different layout. The sort key packs warehouse
            // (4), item (14), price (18) and the 16-character date, with no year. Balance rows put
            // 16 underscores where the date would be. In the opera 7 receipt part, cena0 shows
            // poz.cena0 while value and sort use cena_zc, so a line's two rows can show the same
            // cena0 under different sort prices.
            this.s1 = @"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   poz.cena0   as cena0,
                   sln.nazwa   as nazwa,
                   0.00  as p_ilosc_p,
                   0.00  as p_wartosc_p,
                   0.00  as r_ilosc_p,
                   0.00  as r_wartosc_p,
                   0.00  as p_ilosc_b,
                   0.00  as p_wartosc_b,
                   0.00  as r_ilosc_b,
                   0.00  as r_wartosc_b,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])     then coalesce(dmg.opera_ks,1)*poz.ilosc		               else 0.00 end as p_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2'])     then round(coalesce(dmg.opera_ks,1)*poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00 end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto, '')   as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena0,0.0)::text,18,'_')||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   dmg.nazwa as velsavik_nazwa
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera = any(ARRAY['1','2','5','7','9'])
                                  stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   poz.cena0   as cena0,
                   sln.nazwa   as nazwa,
                   0.00   as p_ilosc_p,
                   0.00   as p_wartosc_p,
                   0.00   as r_ilosc_p,
                   0.00   as r_wartosc_p,
                   0.00   as p_ilosc_b,
                   0.00   as p_wartosc_b,
                   0.00   as r_ilosc_b,
                   0.00   as r_wartosc_b,
                   poz.ilosc                      as p_ilosc_d,
                   round(poz.cena_zc*poz.ilosc,2) as p_wartosc_d,
                   0.00                           as r_ilosc_d,
                   0.00                           as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto, '')   as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena_zc,0.0)::text,18,'_')||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)  as sort,
                   dmg.nazwa as velsavik_nazwa
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           WHERE velsavik.opera = '7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                 stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   kmg.cena0   as cena0,
                   sln.nazwa   as nazwa,
                   coalesce(k_m.p_ilosc_p,0.00)   as p_ilosc_p,
                   coalesce(k_m.p_wartosc_p,0.00) as p_wartosc_p,
                   coalesce(k_m.r_ilosc_p,0.00)   as r_ilosc_p,
                   coalesce(k_m.r_wartosc_p,0.00) as r_wartosc_p,
                   coalesce(k_m.p_ilosc_b,0.00)   as p_ilosc_b,
                   coalesce(k_m.p_wartosc_b,0.00) as p_wartosc_b,
                   coalesce(k_m.r_ilosc_b,0.00)   as r_ilosc_b,
                   coalesce(k_m.r_wartosc_b,0.00) as r_wartosc_b,
                   0.00          as p_ilosc_d,
                   0.00          as p_wartosc_d,
                   0.00          as r_ilosc_d,
                   0.00          as r_wartosc_d,
                   kmg.rok       as rok,
                   -1            as mc,
                   -1            as rok_kal,
                   -1            as mc_kal,
                   ''            as data,
                   'BO_SP'       as typdo,
                   0             as numer,
                   0             as lporz,
                   ''            as konto,
                   '5'           as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||rpad('',16,'_') as sort,
                   '' as velsavik_nazwa
                           from mg_kmg         kmg
                           join mg_slin        sln on sln.id = kmg.id_mg_slin
                           join mg_magazyny    mag on mag.id = kmg.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = sln.id_mg_jmiar
                           left join
                                     ( select  id_mg_kmg,
                                               rokmc01 as data,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_przychody_wartosc,0.00) else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then coalesce(mc_rozchody_wartosc,0.00)  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b,
            							  ' '::text as typdo
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg,data
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE k_m.id_mg_kmg is not null and
                                  (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                                 stany_ujemne
            	";
            // Only the date token is put in here. Because there is no a_przel column, there are no
            // constants to swap, and arok_kal affects the text only through this literal. The
            // substitution has to follow the assignment of s1 above.
            this.rokmc01 = " '" + ToString(this.arok_kal) + "-" + ToString(this.amc_kal) + "-01'::date ";
            // Affects only the balance part's k_m subquery, the one place the token occurs in this
            // text.
            this.s1 = Replace(this.s1, "rokmc01", this.rokmc01);
        }

        /// <summary>
        /// Sets nothing, so s1 keeps whatever value it has until A90, A92 or A94 assigns it.
        /// </summary>
        public override void Init()
        {
        }
    }
}
