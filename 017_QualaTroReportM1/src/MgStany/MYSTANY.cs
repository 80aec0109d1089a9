/*
 * Builds PostgreSQL query texts that list mg_velsavik_pozycje lines and mg_kmg card rows by
 * warehouse, item and price, and leaves each query in s1 for the caller to bind and run. Each
 * builder joins document lines to their warehouse, item and unit, and attaches the matching card's
 * month totals, split at :a_mc and :b_mc. It also adds card rows whose sort key starts with the
 * same warehouse, item and price as the document rows. After assigning s1, each builder replaces
 * the rokmc01 placeholder with a date literal built from arok_kal and amc_kal. Every builder
 * except A94 then sets the a_przel factors by that same month. All builders write the same s1 and
 * rokmc01, so each call replaces the query left by the previous one.
 */
using System.Linq;
using QualaTro.Algor ;
using System.Drawing.Printing;
namespace QualaTro.Report.M1.MgStany
{
/// <summary>
/// Holds four query builders and an empty Init; none of them runs SQL or binds parameters. The
/// named values :a_rok, :b_rok, :ksiegia, :ksiegib, :a_mc and :b_mc stay in the text. In A90, A92
/// and A94 the token stany_ujemne also stays, right after a WHERE condition, so that text is not
/// valid SQL until the token is replaced or removed. The builders return different column sets, so
/// code that reads one builder's rows cannot assume another's. Within a builder every UNION ALL
/// branch lists the same columns in the same order, because UNION ALL pairs columns by position.
/// </summary>
public class MYSTANY :  ReportBase
{

/// <summary>
/// Builds a three-branch UNION ALL. Branch one returns document lines with opera 1, 2, 5, 7, 8 or
/// 9, each carrying its card's month totals. Branch two returns the opera 7 lines a second time,
/// priced at cena_zc and booked only into the p_ columns. So an opera 7 line with ilosc 10, cena0
/// 2.50 and cena_zc 3.00 yields r_ilosc_d 10 and r_wartosc_d 25.00 in branch one, and p_ilosc_d 10
/// and p_wartosc_d 30.00 in branch two. Branch three returns one row per card that has earlier
/// months but no qualifying line in the range.
/// </summary>
public void A90()
{

// In branch one the card is matched on year, book, warehouse, item and poz.cena0. k_m sums that
// card's month rows up to :b_mc: months before :a_mc go into _p and months :a_mc to :b_mc go into
// _b. With :a_mc 3 and :b_mc 5, months 1 and 2 are _p and months 3 to 5 are _b. Lines without a
// card get 0.00. The totals repeat on every line of one card, so adding them across lines
// multiplies them. Opera 5 fills both p_ and r_ columns. Opera 9 puts cena1 in r_wartosc_d with
// r_ilosc_d 0.00. Opera 8 fills only r_zam_ilosc_d.
s1=
@"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   case when velsavik.opera = any(ARRAY['1','5'])     then poz.ilosc                    else 0.00 end as p_ilosc_d,
                   case when velsavik.opera = any(ARRAY['1','5'])     then round(poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00 end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny,
            	  koszt,
            	  sln.id as id_mg_slin,
                   coalesce(k_m.p_zam_ilosc_p,0.00)   as p_zam_ilosc_p,
            	  coalesce(k_m.r_zam_ilosc_p,0.00)   as r_zam_ilosc_p,
            	  case when velsavik.opera = any(ARRAY['8']) then poz.ilosc                    else 0.00 end as r_zam_ilosc_d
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b,
            							  coalesce(sum( case when mc<:a_mc then coalesce(zam_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_zam_ilosc_p,
            							  coalesce(sum( case when mc<:a_mc then coalesce(zam_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_zam_ilosc_p
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera::text = any(ARRAY['1','2','5','7','9','8'])
                                  stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena_zc,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)  as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny,
            	  koszt,
            	  sln.id as id_mg_slin,
                   0.00   as p_zam_ilosc_p,
            	  0.00   as r_zam_ilosc_p,
            	  0.00   as r_zam_ilosc_d
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           left join mg_kmg    kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena_zc)
                           left join
                                     ( select  id_mg_kmg,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                              WHERE velsavik.opera='7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                    stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(kmg.rok,2000)::text|| rpad('',16,'_') as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  '' as nr_seryjny,
            	  false as koszt,
            	  sln.id as id_mg_slin,
                   coalesce(k_m.p_zam_ilosc_p,0.00)   as p_zam_ilosc_p,
            	  coalesce(k_m.r_zam_ilosc_p,0.00)   as r_zam_ilosc_p,
            	  0.00 as r_zam_ilosc_d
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
             							  coalesce(sum( case when mc<:a_mc then coalesce(zam_przychody_ilosc,0.00)   else 0.0 end ),0.0) as p_zam_ilosc_p,
            							  coalesce(sum( case when mc<:a_mc then coalesce(zam_rozchody_ilosc,0.00)    else 0.0 end ),0.0) as r_zam_ilosc_p
                                       from mg_kmg_mc
                                       where mc<:a_mc
                                       group by id_mg_kmg,data
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                                  and k_m.id_mg_kmg is not null and
            							not exists
            							 ( select poz.id
            								from mg_velsavik_pozycje poz
            								join mg_velsavik velsavik on velsavik.id = poz.id_mg_velsavik
            								left join mg_magazyny    magz on magz.id = velsavik.id_mg_magazyny
            								WHERE velsavik.opera<>'U' and velsavik.opera!~'4' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc) and 111=111
            								and (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0)
            								= (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0)
            	 				 )
            		/*  w celu przyspieszenia  zmiana na exists wyzej
            					 not (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) in (
                                                                            select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0
                                                                            from mg_velsavik_pozycje poz
                                                                            join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
            								  left join mg_magazyny    magz on magz.id = velsavik.id_mg_magazyny
            								  WHERE
            								   velsavik.opera<>'U' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                                                                  and 111=111
            		*/
            				/* adam dla strefy 21042009
            					not exists
            					 ( select poz.id
            						from mg_velsavik_pozycje poz
            						join mg_velsavik velsavik on velsavik.id = poz.id_mg_velsavik
            						where (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc) and 111=111
            						and (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0)
            						= (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0)
            				*/
                                          stany_ujemne
            	";

// Builds the text that stands in for rokmc01: a quoted date cast with ::date. For arok_kal 2009
// and amc_kal 3, with ToString giving plain digits, the pieces join as a space, a quote, 2009, a
// dash, 3, a dash, 01, a quote, ::date and a space. PostgreSQL accepts a single-digit month in
// this form. The cast succeeds only for a month from 1 to 12, so any other amc_kal makes the
// finished query fail when it runs. The leading and trailing spaces keep the literal apart from
// the words around the placeholder.
rokmc01=" '"+ToString(arok_kal)+"-"+ToString(amc_kal)+"-01'::date ";
// The placeholder occurs once, in branch three's k_m subquery as rokmc01 as data, where it becomes
// a constant column. Grouping by id_mg_kmg and that constant still gives one row per card. Branch
// three keeps a card only if k_m has a row for it, that is, at least one month row before :a_mc.
// It also requires that no line in the range shares the card's year, book, warehouse, item and
// cena0, unless that line's opera is U or contains the character 4. The card rows carry mc -1, an
// empty data, typdo MGKMG, opera '5' and zero _d columns.
s1=Replace(s1,"rokmc01",rokmc01);
// Picks the a_przel factors by arok_kal and amc_kal, the same month used for rokmc01, and not by
// the :a_rok or :a_mc parameters. The test is true for any year before 2009 and for 2009 up to
// month 2. So 2008 with month 12 and 2009 with month 2 take the first branch, while 2009 with
// month 3 and 2010 with month 1 take the second. The factor is chosen once for the whole query, so
// every row gets the same one whatever its own month.
if ( arok_kal<2009 || (arok_kal==2009 && amc_kal<=2) )
{
// Rewrites the factor for indek values starting with 51 or 41. The string 1.36 appears in the
// query text only inside the a_przel CASE, once in each of the three branches, so those are the
// only places changed. Running this after the rokmc01 swap does no harm, because the date literal
// contains no period and cannot hold 1.36. An indek such as 5107 therefore reports a_przel 1.58 in
// every branch.
s1=Replace(s1,"1.36","1.58");
// Sets the factor for indek values starting with 52 or 42 to 2.99 for arok_kal before 2009, or
// 2009 with amc_kal up to 2. The new values 1.58 and 2.99 contain neither 1.36 nor 2.73, so the
// order of the two replacements does not change the result. An indek with any other first two
// characters keeps a_przel 0.00 whatever the month.
s1=Replace(s1,"2.73","2.99");
}	
else
{
// This branch also writes 1.58, so the factor for indek starting with 51 or 41 is 1.58 for every
// arok_kal and amc_kal; only the 52 and 42 factor depends on the test above. An indek such as 4105
// reports 1.58 in any month. An indek shorter than two characters, or starting with anything else,
// reports 0.00, and a null indek leaves every WHEN false, so it also gets 0.00.
s1=Replace(s1,"1.36","1.58");
// From arok_kal 2009 with amc_kal 3 onward, including every later year, the factor for 52 and 42
// becomes 3.18. An indek starting with 42 thus reports 3.18 for arok_kal 2010 with amc_kal 1, but
// 2.99 for arok_kal 2009 with amc_kal 2. The j_przel column next to it is sln.pojemnosc and is not
// touched by these replacements.
s1=Replace(s1,"2.73","3.18");
}
}

/// <summary>
/// Builds a three-branch query close to A90 but with a different column set. Branch one takes opera
/// 1, 2, 3, 5, 7 and 9 and leaves out 8, so rows end at nr_seryjny, without koszt, id_mg_slin or
/// the zam columns. Its sort key uses kmg.cena0, which equals poz.cena0 when a card matched and
/// becomes 0.0 when none did. Opera 1 with opera_ks -1 gives the signed code -1, which is in
/// neither list. That line still appears, but every _d column is 0.00.
/// </summary>
public void A92()
{

// velsavik.opera::smallint assumes a numeric operation code on every row. The WHERE clause limits part
// one to 1, 2, 3, 5, 7 and 9. A signed code of -2 counts as a receipt with the quantity negated.
// For example, opera 2 with opera_ks -1 and ilosc 5 gives p_ilosc_d = -5 and p_wartosc_d =
// -round(cena0*5,2). Issue columns compare the signed code but use the unsigned quantity.
// Operation 9 puts cena1 directly into r_wartosc_d, without multiplying by the quantity. The sort
// key pads warehouse to 4, index to 14 and price to 18 characters. rpad and lpad truncate longer
// values, so such values can collide in the key. Card rows use 16 underscores where document rows
// use the date and time. In part three, k_m keeps only months before a_mc, so the _b columns there
// are always zero.
s1=
@"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','3','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['2','3','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00 end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera::text = any(ARRAY['1','2','3','5','7','9'])
                                  stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena_zc,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)  as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           left join mg_kmg    kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena_zc)
                           left join
                                     ( select  id_mg_kmg,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                              WHERE velsavik.opera = '7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                    stany_ujemne
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(kmg.rok,2000)::text|| rpad('',16,'_') as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  '' as nr_seryjny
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<:a_mc
                                       group by id_mg_kmg,data
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE kmg.rok=:a_rok and kmg.ksiegi=:ksiegia and k_m.id_mg_kmg is not null and not (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) in (
                                                                            select velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0
                                                                            from mg_velsavik_pozycje poz
                                                                            join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                                                                            where velsavik.opera<>'U' and velsavik.opera!~'4|8' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                                                                  and 111=111
                                                                          )
                                          stany_ujemne
            	";

// The date literal lands in branch three's k_m subquery, the only place rokmc01 occurs. That
// branch differs from A90: it takes cards of exactly :a_rok and :ksiegia, not the span up to
// :b_rok and :ksiegib. NOT IN drops a card when a line in the range shares its year, book,
// warehouse, item and cena0 and has an opera that is not U and contains neither 4 nor 8. A card
// whose only lines in the range are opera 8 therefore still gets its own row.
rokmc01=" '"+ToString(arok_kal)+"-"+ToString(amc_kal)+"-01'::date ";
// Replaces the placeholder only after s1 holds the new query. Done earlier, it would act on the
// query left by a previous call and be lost when s1 is reassigned. In this query's sort keys a
// null year is written as 2000, so a document with no rok gets 2000 in that position of its key. A
// missing price is written as 0.0, padded on the left to 18 characters.
s1=Replace(s1,"rokmc01",rokmc01);
// Uses the same month test as A90, on arok_kal and amc_kal: years before 2009, or 2009 with
// amc_kal at most 2, take the 2.99 factor. It does not look at :a_rok or :b_rok, so a query
// spanning several years gets one factor for all its rows, decided by arok_kal and amc_kal alone.
if ( arok_kal<2009 || (arok_kal==2009 && amc_kal<=2) )
{
// Every 1.36 in A92's text becomes 1.58; there is one in the a_przel CASE of each of the three
// branches. The CASE tests substr(indek,1,2), so indek 5107 or 4100 reports 1.58. A null indek
// makes both comparisons null, no WHEN holds, and the row gets 0.00.
s1=Replace(s1,"1.36","1.58");
s1=Replace(s1,"2.73","2.99");
}
else
{
// As in A90, this branch writes 1.58 too, so the 51 and 41 factor is the same in every month and
// the if only chooses the 52 and 42 factor. Rows from all three branches take the value written
// here, since each branch has its own copy of the CASE.
s1=Replace(s1,"1.36","1.58");
// Reached when arok_kal is after 2009, or is 2009 with amc_kal 3 or more. For example, arok_kal
// 2011 with amc_kal 7 lands here, and rows with indek 5210 report 3.18. The :a_rok and :b_rok
// parameters play no part, so arok_kal and amc_kal decide the factor for every row.
s1=Replace(s1,"2.73","3.18");
}
}

/// <summary>
/// Builds a three-branch query in which only the card rows carry totals. Branches one and two read
/// document lines without joining mg_kmg, so their _p and _b columns are all 0.00 and each line
/// carries just its own _d values. Branch three adds every card in the year and book span that has
/// a month row up to :b_mc, with no check for lines in the range. Summing a column over all rows of
/// one warehouse, item and price therefore counts each card's totals once. Rows end with
/// velsavik_nazwa from dmg.nazwa, which is empty on card rows.
/// </summary>
public void A94()
{

// Branch one uses the signed code: opera times opera_ks, with a null opera_ks taken as 1. Codes 1,
// 5 and -2 fill the p_ columns with quantity and value multiplied by opera_ks. Codes 2, 5 and 7
// fill the r_ columns unsigned, and opera 9 puts cena1 in r_wartosc_d. So opera 2 with opera_ks -1
// and ilosc 4 at cena0 2.00 gives p_ilosc_d -4 and p_wartosc_d -8.00. The WHERE tuples compare
// left to right: with :a_rok 2009, :ksiegia 1, :a_mc 11 and :b_rok 2010, :ksiegib 1, :b_mc 2, a
// line of 2009, book 1, month 12 qualifies.
s1=
@"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2']) 		then coalesce(dmg.opera_ks,1)*poz.ilosc                    else 0.00 end as p_ilosc_d,
                   case when (velsavik.opera::smallint*coalesce(dmg.opera_ks,1))::text = any(ARRAY['1','5','-2']) 		then round(coalesce(dmg.opera_ks,1)*poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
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
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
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
                   coalesce(mag.nazwa,'') as mgnazwa,
                   sln.indek   as indek,
                   jm1.jmiar   as jmiar,
                   poz.cena_zc as cena0,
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
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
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
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                           WHERE k_m.id_mg_kmg is not null
                                and (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                                 stany_ujemne
            	";

// Builds the date literal for the data column of branch three's k_m, as in A90. Card rows here get
// typdo BO_SP, opera '5', mc -1 and zero _d columns. Because this k_m reads month rows up to
// :b_mc, its _b columns hold the totals from :a_mc to :b_mc as well as the _p totals before :a_mc,
// unlike branch three of A90. A card appears only if it has at least one month row up to :b_mc.
// The k_m typdo is a constant space, and the outer branch writes BO_SP in its place.
rokmc01=" '"+ToString(arok_kal)+"-"+ToString(amc_kal)+"-01'::date ";
// A94 ends after this swap because its rows have no a_przel column, so there are no factors to set
// by month. Sort keys here leave out the year. Warehouse M1, indek AB12 and price 12.5 give M1 and
// two underscores, then AB12 and ten underscores, then fourteen underscores and 12.5. A document
// row then adds the 16-character yyyy.mm.dd.HH24.MI text of its date, and the card row adds 16
// underscores. Lines of one warehouse, item and price from different years therefore share a
// prefix with no year in it.
s1=Replace(s1,"rokmc01",rokmc01);
}

/// <summary>
/// Builds a four-branch query limited to items whose i_minimalna is non-zero, with a null counting
/// as zero. Every branch applies this condition in its join to mg_slin, so other items produce no
/// rows at all. Branches one to three follow A90, except that branch one has no opera 8. Branch
/// four returns opera 8 lines alone, with i_rezerwacji set to the line quantity. i_minimalna comes
/// from mg_slin in branches one, three and four, and is 0.0 in branch two, so it repeats on every
/// row of those three branches. The text has no stany_ujemne token.
/// </summary>
public void A95()
{

// Branch four keeps only opera 8, and none of the _d CASE lists contains 8. So every _d column in
// its rows is 0.00 and only i_rezerwacji carries the quantity: an opera 8 line with ilosc 6 yields
// i_rezerwacji 6. Its _p and _b totals come from the card matched on poz.cena0, as in branch one.
// Branch three's NOT EXISTS ignores lines whose opera contains 4 or 8. A card whose only lines in
// the range are opera 8, and which has a month row before :a_mc, therefore gets both a card row
// and branch-four rows.
s1=
@"
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   case when velsavik.opera = any(ARRAY['1','5'])     then poz.ilosc                    else 0.00 end as p_ilosc_d,
                   case when velsavik.opera = any(ARRAY['1','5'])     then round(poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00 end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny,
            	  koszt,
            	  coalesce(sln.i_minimalna,0.0) as i_minimalna,
            	  0.0 as i_rezerwacji
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin and coalesce( sln.i_minimalna,0.0)<>0.0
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera::text = any(ARRAY['1','2','5','7','9'])
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(poz.cena_zc,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text||to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text)  as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny,
            	  koszt,
            	  0.0 as i_minimalna,
            	  0.0 as i_rezerwacji
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin and coalesce( sln.i_minimalna,0.0)<>0.0
                           join mg_velsavik         velsavik on velsavik.id = poz.id_mg_velsavik
                           join mg_dowody      dmg on dmg.id = velsavik.id_mg_dowody
                           join mg_magazyny    mag on mag.id = velsavik.id_mg_magazyny
                           left join mg_jmiar  jm1 on jm1.id = poz.id_mg_jmiar
                           left join mg_kmg    kmg on (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0) = (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena_zc)
                           left join
                                     ( select  id_mg_kmg,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_p,
                                               coalesce(sum( case when mc<:a_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_p,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc  then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                              WHERE velsavik.opera='7' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
            union all
            select
                   rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
                   coalesce(mag.nazwa,'') as mgnazwa,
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
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(kmg.rok,2000)::text|| rpad('',16,'_') as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  '' as nr_seryjny,
            	  false as koszt,
            	  coalesce(sln.i_minimalna,0.0) as i_minimalna,
            	  0.0 as i_rezerwacji
                           from mg_kmg         kmg
                           join mg_slin        sln on sln.id = kmg.id_mg_slin and coalesce( sln.i_minimalna,0.0)<>0.0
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<:a_mc
                                       group by id_mg_kmg,data
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE  (kmg.rok,kmg.ksiegi)>=(:a_rok,:ksiegia) and (kmg.rok,kmg.ksiegi)<=(:b_rok,:ksiegib)
                                   and k_m.id_mg_kmg is not null and
            							not exists
            							 ( select poz.id
            								from mg_velsavik_pozycje poz
            								join mg_velsavik velsavik on velsavik.id = poz.id_mg_velsavik
            								left join mg_magazyny    magz on magz.id = velsavik.id_mg_magazyny
            								WHERE velsavik.opera<>'U' and velsavik.opera!~'4|8' and (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc) and 111=111
            								and (kmg.rok,kmg.ksiegi,kmg.id_mg_magazyny,kmg.id_mg_slin,kmg.cena0)
            								= (velsavik.rok,velsavik.ksiegi,velsavik.id_mg_magazyny,poz.id_mg_slin,poz.cena0)
            	 				 )
            		union all
            					select
            			       rpad(coalesce(mag.magazyn,''),4,' ') as magazyn,
            			       coalesce(mag.nazwa,'') as mgnazwa,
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
                   case when velsavik.opera = any(ARRAY['1','5'])     then poz.ilosc                    else 0.00 end as p_ilosc_d,
                   case when velsavik.opera = any(ARRAY['1','5'])     then round(poz.cena0*poz.ilosc,2) else 0.00 end as p_wartosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then poz.ilosc                    else 0.00 end as r_ilosc_d,
                   case when velsavik.opera = any(ARRAY['2','5','7']) then round(poz.cena0*poz.ilosc,2)
            		  when velsavik.opera = '9' then cena1 else 0.00 end as r_wartosc_d,
                   velsavik.rok     as rok,
                   velsavik.mc      as mc,
                   velsavik.rok_kal as rok_kal,
                   velsavik.mc_kal  as mc_kal,
                   to_char(velsavik.data,'yyyy.mm.dd'::text) as data,
                   rpad(coalesce(dmg.typdo,''),5,' ')   as typdo,
                   velsavik.numer   as numer,
                   poz.lporz   as lporz,
                   coalesce(poz.konto, velsavik.konto,'')    as konto,
                   velsavik.opera   as opera,
                   rpad(mag.magazyn,4,'_')||rpad(coalesce(sln.indek,''),14,'_')||lpad(coalesce(kmg.cena0,0.0)::text,18,'_')||coalesce(velsavik.rok,2000)::text|| to_char(velsavik.data,'yyyy.mm.dd.HH24.MI'::text) as sort,
                   sln.pojemnosc as j_przel,
                   case
                          when substr(indek,1,2)='51' or substr(indek,1,2)='41' then 1.36
                          when substr(indek,1,2)='52' or substr(indek,1,2)='42' then 2.73
                          else 0.00
                   end as a_przel,
            	  poz.nr_seryjny,
            	  koszt,
            	  coalesce(sln.i_minimalna,0.0) as i_minimalna,
            	  case when velsavik.opera = any(ARRAY['8']) then poz.ilosc                    else 0.00 end as i_rezerwacji
                           from mg_velsavik_pozycje poz
                           join mg_slin        sln on sln.id = poz.id_mg_slin and coalesce( sln.i_minimalna,0.0)<>0.0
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
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_ilosc   else 0.0 end ),0.0) as p_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_przychody_wartosc else 0.0 end ),0.0) as p_wartosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_ilosc    else 0.0 end ),0.0) as r_ilosc_b,
                                               coalesce(sum( case when mc>=:a_mc and mc<=:b_mc then mc_rozchody_wartosc  else 0.0 end ),0.0) as r_wartosc_b
                                       from mg_kmg_mc
                                       where mc<=:b_mc
                                       group by id_mg_kmg
                                     ) k_m on k_m.id_mg_kmg=kmg.id
                           WHERE (velsavik.rok,velsavik.ksiegi,velsavik.mc)>=(:a_rok,:ksiegia,:a_mc) and (velsavik.rok,velsavik.ksiegi,velsavik.mc)<=(:b_rok,:ksiegib,:b_mc)
                                  and velsavik.opera::text = any(ARRAY['8'])
            	";

// Same date literal as in the other builders; in A95 it fills the data column of branch three's
// k_m, the only place rokmc01 occurs. Assignment, placeholder swap and factor replacement run in
// that order, so each step acts on the new query. Branch two rows, the opera 7 lines priced at
// cena_zc, carry i_minimalna 0.0 and i_rezerwacji 0.0 whatever the item's settings.
rokmc01=" '"+ToString(arok_kal)+"-"+ToString(amc_kal)+"-01'::date ";
// Replacing after the assignment matters, because until then s1 still holds whatever query an
// earlier call left there. After this step the only markers left in the text are the named
// parameters, which still need binding.
s1=Replace(s1,"rokmc01",rokmc01);
// Same month test as in A90 and A92. In A95, 1.36 and 2.73 each occur four times, because branch
// four also computes a_przel, so all four branches take the factors chosen here. arok_kal 2009
// with amc_kal 2 makes the test true; arok_kal 2009 with amc_kal 3 makes it false.
if ( arok_kal<2009 || (arok_kal==2009 && amc_kal<=2) )
{
// Each 1.36 in the four branches becomes 1.58, so an indek beginning with 41 or 51 reports 1.58 on
// document rows, card rows and opera 8 rows alike.
s1=Replace(s1,"1.36","1.58");
// For arok_kal before 2009, or 2009 with amc_kal up to 2, an indek beginning with 42 or 52 reports
// 2.99. For example, arok_kal 2008 with amc_kal 12 lands here.
s1=Replace(s1,"2.73","2.99");
}
else
{
// This branch writes 1.58 too, so in A95, as in A90 and A92, the 41 and 51 factor never varies
// with the month.
s1=Replace(s1,"1.36","1.58");
// From arok_kal 2009 with amc_kal 3 onward, the 42 and 52 factor is 3.18. Any other indek keeps
// 0.00, because the CASE's else literal 0.00 is not one of the replaced strings.
s1=Replace(s1,"2.73","3.18");
}
}

/// <summary>
/// Overrides Init with an empty body and does not call base.Init(), so calling Init sets nothing up
/// for this report. s1 holds a query only after one of the four builders runs, and it keeps the
/// last one built.
/// </summary>
public override void Init()
{
}

}
}
