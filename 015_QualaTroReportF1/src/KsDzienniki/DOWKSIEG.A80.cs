/*
 * Builds and runs a monthly journal query for status-3 documents. The SQL text unions those
 * documents from five source tables, each with debit and credit totals summed from ks_dekret,
 * together with the individual ks_dekret lines, and orders everything by a composed text key. A80
 * then replaces numbered marker conditions such as 1=1 or 33=33 inside that text with filters
 * taken from WarSelekt, kb and the nr_rap fields, and binds roka, ksiegia, mca and the other
 * parameters before opening the query. Shared fields carry the state between steps: s_dok must be
 * fully patched before SqlSetCommand, and parameters must be added before SqlOpenQuery.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
  #region Partial Class  DOWKSIEG

  public partial class DOWKSIEG : ReportBase
  {

    /// <summary>
    /// In each of the five document branches the totals are signed by opera: 1 adds kwota to m_wn
    /// and 3 subtracts it, while 2 adds to m_ma and 4 subtracts it. Lines with opera 1 for 100 and
    /// opera 3 for 30 therefore give m_wn 70. Lines with poza_bil true go to pb_m_wn and pb_m_ma
    /// instead. The K columns count only lines with kontr_prac K and nal_zob matching N|Z, and
    /// kontoK is the highest such konto. The X branch emits each ks_dekret line with the same
    /// signing and an underscore before konto. Lines with sd BO are left out in every branch.
    /// </summary>
    public void A80()
    {

      // Document rows are tagged p02 and ks_dekret lines p03. The sort key joins fixed-width parts
      // so text order follows the grouping: kb padded to 6, nr_rap, sd padded to 6, ndowo and
      // pozyc as 6 digits, the third character of p, and lporz as 5 digits. For example, nr_rap 42
      // becomes 1000042, and from its second character 000042; lporz 7 becomes 00007. Since '2'
      // sorts before '3', a document row comes ahead of lines whose other key parts match. Nulls
      // in these parts are coalesced to empty text or 0 first, so every row gets a full-length
      // key.
      s_dok = @"
            select rpad(coalesce(kb,''),6,' ')||substring((1000000+coalesce(nr_rap,0))::text,2,6)||
                   rpad(coalesce(sd,''),6,' ')||substring((1000000+coalesce(ndowo,0))::text,2,6)||
                                                substring((1000000+coalesce(pozyc,0))::text,2,6)||substring(p,3,1)||
                                                substring((100000+coalesce(lporz,0))::text,2,5) as sort,
                   p,
                   lp_dz,
                   data_dz,
                   kb,
                   nr_rap,
                   sd,
                   ndowo,
                   coalesce(lporz,0) as lp,
                   nr_dowodu,
                   opis,
                   coalesce(konto,'') as konto,
                   status,
                   koszty,
                   osoba,
                   opera,
                   coalesce(m_wn,0.0) as m_wn,
                   coalesce(m_ma,0.0) as m_ma,

                   coalesce(m_wnK,0.0) as m_wnK,
                   coalesce(m_maK,0.0) as m_maK,
                   coalesce(kontoK,'') as kontoK,
                   rok_kal, mc_kal,
                   d_dowodu, 
                   d_sprzedazy, 
                   d_ksieg, 
                   d_vat,
                   (10000000+coalesce(lp_dz,99999999))::text as c_lp_dz,
                   coalesce(pb_m_wn,0.0) as pb_m_wn,
                   coalesce(pb_m_ma,0.0) as pb_m_ma,
                   poza_bil,
                   osoba_dz

            from (
            select 'D'||s.id::text as i_d,'p02'::text as p,null::text as kb, null::integer as nr_rap, null::integer as pozyc, sd.sd, ndowo, null::integer as lporz,
                   s.lp_dz, 
                   
                   rok_kal,mc_kal,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as data_dz, 
                   to_char(coalesce(d_ksieg,s.osoba_data::date,s.data_dz),'dd-mm-yyyy'::text) as d_ksieg,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   to_char(coalesce(s.d_sprzedazy,s.d_dowodu),'dd-mm-yyyy'::text) as d_sprzedazy,        
            	    to_char(s.d_vat,'dd-mm-yyyy'::text)  as d_vat,
            	    
            	   nr_dowodu,s.opis,
            	   case when s.koszty then 'T' else 'N' end as koszty,s.status,coalesce(s.osoba_u,s.osoba) as osoba,null::text as konto,null::smallint as opera,m_wn,m_ma,m_wnK,m_maK,kontoK, pb_m_wn, pb_m_ma, false as poza_bil,
                   coalesce(dd.osoba,'---',s.osoba_u,s.osoba) as osoba_dz
                                    
            from ks_velsavik s
            left join sl_sd sd on sd.id=s.id_sl_sd
            left join iksys.dziennik_velsavik dd on dd.name_table='ks_velsavik' and dd.id_table=s.id and dd.lp_dz=s.lp_dz
            left join (
                        select id_ks_velsavik,
                              
                               sum(case when opera=1 and poza_bil=false then  kwota  when opera=3 and poza_bil=false then -kwota end) as m_wn,
                               sum(case when opera=2 and poza_bil=false then  kwota  when opera=4 and poza_bil=false then -kwota end) as m_ma,

                               sum(case when opera=1 and poza_bil=true then  kwota  when opera=3 and poza_bil=true then -kwota end) as pb_m_wn,
                               sum(case when opera=2 and poza_bil=true then  kwota  when opera=4 and poza_bil=true then -kwota end) as pb_m_ma,

                               sum(case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_wnK,
                               sum(case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_maK,
                               max(case when kontr_prac='K' and nal_zob~'N|Z' then konto end) as kontoK
                        from ks_dekret
                        where id_ks_velsavik is not null and sd<>'BO' and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and 32=32
                        group by id_ks_velsavik
                      ) m on m.id_ks_velsavik=s.id
            where s.status = 3 and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and 1=1 and 33=33
            
            union all
            select 'Z'||s.id::text as i_d,'p02'::text as p,''::text as kb, 0::integer as nr_rap, null::integer as pozyc, sd.sd, ndowo, null::integer as lporz,
                   s.lp_dz, 
                   rok_kal,mc_kal,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as data_dz, 
                   to_char(coalesce(d_ksieg,s.data_dz),'dd-mm-yyyy'::text) as d_ksieg,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   to_char(s.d_sprzedazy,'dd-mm-yyyy'::text) as d_sprzedazy,            	    
            	    to_char(s.d_vat,'dd-mm-yyyy'::text)  as d_vat,
            	    
            	    nr_dowodu,s.opis,
            	    case when s.koszty then 'T' else 'N' end as koszty,
            	    s.status,coalesce(s.osoba_dekr,s.osoba) as osoba,null::text as konto,null::smallint as opera,m_wn,m_ma,m_wnK,m_maK,kontoK, pb_m_wn, pb_m_ma, false as poza_bil,
                    coalesce(dd.osoba,'---',s.osoba_dekr,s.osoba) as osoba_dz
            from ks_faz s
            left join sl_sd sd on sd.id=s.id_sl_sd
            left join iksys.dziennik_velsavik dd on dd.name_table='ks_faz' and dd.id_table=s.id and dd.lp_dz=s.lp_dz
            left join (
                        select id_ks_faz,
                               
                               sum(case when opera=1 and poza_bil=false then  kwota  when opera=3 and poza_bil=false then -kwota end) as m_wn,
                               sum(case when opera=2 and poza_bil=false then  kwota  when opera=4 and poza_bil=false then -kwota end) as m_ma,

                               sum(case when opera=1 and poza_bil=true then  kwota  when opera=3 and poza_bil=true then -kwota end) as pb_m_wn,
                               sum(case when opera=2 and poza_bil=true then  kwota  when opera=4 and poza_bil=true then -kwota end) as pb_m_ma,

                               sum(case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_wnK,
                               sum(case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_maK,
                               max(case when kontr_prac='K' and nal_zob~'N|Z' then konto end) as kontoK
                        from ks_dekret
                        where id_ks_faz is not null and sd<>'BO'  and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and 32=32
                        group by id_ks_faz
                      ) m on m.id_ks_faz=s.id
            where s.status = 3 and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca)   and 1=1 and 33=33
            
            union all
            
            select 'S'||s.id::text as i_d,'p02'::text as p,''::text as kb, 0::integer as nr_rap, null::integer as pozyc, sd.sd, ndowo, null::integer as lporz,
                   s.lp_dz, 
                   rok_kal,mc_kal,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as data_dz,  
                   to_char(coalesce(s.d_ksieg,s.d_dowodu,s.data_dz),'dd-mm-yyyy'::text) as d_ksieg,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   to_char(s.d_sprzedazy,'dd-mm-yyyy'::text) as d_sprzedazy,            	    
            	    to_char(s.d_vat,'dd-mm-yyyy'::text)  as d_vat,
            	    
            	    nr_dowodu,s.opis,
            	    case when s.koszty then 'T' else 'N' end as koszty,
            	    s.status,coalesce(s.osoba_update,s.osoba) as osoba,null::text as konto,null::smallint as opera,m_wn,m_ma,m_wnK,m_maK,kontoK, pb_m_wn, pb_m_ma, false as poza_bil,
                    coalesce(dd.osoba,'---',s.osoba_update,s.osoba) as osoba_dz
            from mg_sprzedaz s
            left join sl_sd sd on sd.id=s.id_sl_sd
            left join iksys.dziennik_velsavik dd on dd.name_table='mg_sprzedaz' and dd.id_table=s.id and dd.lp_dz=s.lp_dz
            left join (
                        select id_mg_sprzedaz,
                              
                               sum(case when opera=1 and poza_bil=false then  kwota  when opera=3 and poza_bil=false then -kwota end) as m_wn,
                               sum(case when opera=2 and poza_bil=false then  kwota  when opera=4 and poza_bil=false then -kwota end) as m_ma,

                               sum(case when opera=1 and poza_bil=true then  kwota  when opera=3 and poza_bil=true then -kwota end) as pb_m_wn,
                               sum(case when opera=2 and poza_bil=true then  kwota  when opera=4 and poza_bil=true then -kwota end) as pb_m_ma,

                               sum(case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_wnK,
                               sum(case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_maK,
                               max(case when kontr_prac='K' and nal_zob~'N|Z' then konto end) as kontoK

                        from ks_dekret
                        where id_mg_sprzedaz is not null and sd<>'BO'  and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and 32=32
                        group by id_mg_sprzedaz
                      ) m on m.id_mg_sprzedaz=s.id
            where s.status = 3 and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca)    and 1=1 and 33=33
            
            union all
            
            select 'B'||s.id::text as i_d,'p02'::text as p, sk.kods as kb, k.nr_rap, s.pozyc, sd.sd, ndowo, null::integer as lporz,
                   s.lp_dz, 
                   s.rok_kal,s.mc_kal,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as data_dz, 
                   to_char(coalesce(s.d_ksieg,s.osoba_data::date,s.data_dz),'dd-mm-yyyy'::text) as d_ksieg,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_sprzedazy,
                    ''::text as d_vat,
            	    nr_dowodu,s.opis,             	 
            	  case when s.koszty then 'T' else 'N' end as koszty,
            	  s.status,coalesce(s.osoba_u,s.osoba) as osoba,null::text as konto,null::smallint as opera,m_wn,m_ma,m_wnK,m_maK,kontoK, pb_m_wn, pb_m_ma, false as poza_bil,
                  coalesce(dd.osoba,'---',s.osoba_u,s.osoba) as osoba_dz
            from ks_bank_poz s
            left join ks_bank k on k.id=s.id_ks_bank
            left join sl_bank sk on sk.id=k.id_sl_bank
            left join sl_sd sd on sd.id=s.id_sl_sd
            left join iksys.dziennik_velsavik dd on dd.name_table='ks_bank_poz' and dd.id_table=s.id and dd.lp_dz=s.lp_dz
            left join (
                        select id_ks_bank_poz,
                              
                               sum(case when opera=1 and poza_bil=false then  kwota  when opera=3 and poza_bil=false then -kwota end) as m_wn,
                               sum(case when opera=2 and poza_bil=false then  kwota  when opera=4 and poza_bil=false then -kwota end) as m_ma,

                               sum(case when opera=1 and poza_bil=true then  kwota  when opera=3 and poza_bil=true then -kwota end) as pb_m_wn,
                               sum(case when opera=2 and poza_bil=true then  kwota  when opera=4 and poza_bil=true then -kwota end) as pb_m_ma,

                               sum(case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_wnK,
                               sum(case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_maK,
                               max(case when kontr_prac='K' and nal_zob~'N|Z' then konto end) as kontoK
                        from ks_dekret
                        where id_ks_bank_poz is not null and sd<>'BO'  and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and 32=32
                        group by id_ks_bank_poz
                      ) m on m.id_ks_bank_poz=s.id
            where s.status = 3 and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and 1=1 and 2=2 and 33=33
            
            union all
            
            select 'K'||s.id::text as i_d,'p02'::text as p, sk.kods as kb, k.nr_rap, s.pozyc, sd.sd, ndowo, null::integer as lporz,
                   s.lp_dz, 
                                      
                   s.rok_kal,s.mc_kal,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as data_dz, 
                   to_char(coalesce(d_ksieg,s.osoba_data::date,s.data_dz),'dd-mm-yyyy'::text) as d_ksieg,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_sprzedazy,
                   ''::text as d_vat,            	    
                   
            	    nr_dowodu,s.opis,
            	  case when s.koszty then 'T' else 'N' end as koszty,
            	  s.status,coalesce(s.osoba_u,s.osoba) as osoba,null::text as konto,null::smallint as opera,m_wn,m_ma,m_wnK,m_maK,kontoK, pb_m_wn, pb_m_ma, false as poza_bil,
                  coalesce(dd.osoba,'---',s.osoba_u,s.osoba) as osoba_dz
            from ks_kasa_poz s
            left join ks_kasa k on k.id=s.id_ks_kasa
            left join sl_kasa sk on sk.id=k.id_sl_kasa
            left join sl_sd sd on sd.id=s.id_sl_sd
            left join iksys.dziennik_velsavik dd on dd.name_table='ks_kasa_poz' and dd.id_table=s.id and dd.lp_dz=s.lp_dz
            left join (
                        select id_ks_kasa_poz,                             

                               sum(case when opera=1 and poza_bil=false then  kwota  when opera=3 and poza_bil=false then -kwota end) as m_wn,
                               sum(case when opera=2 and poza_bil=false then  kwota  when opera=4 and poza_bil=false then -kwota end) as m_ma,

                               sum(case when opera=1 and poza_bil=true then  kwota  when opera=3 and poza_bil=true then -kwota end) as pb_m_wn,
                               sum(case when opera=2 and poza_bil=true then  kwota  when opera=4 and poza_bil=true then -kwota end) as pb_m_ma,

                               sum(case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_wnK,
                               sum(case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end) as m_maK,
                               max(case when kontr_prac='K' and nal_zob~'N|Z' then konto end) as kontoK
                        from ks_dekret
                        where id_ks_kasa_poz is not null  and sd<>'BO'  and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and (rok,ksiegi,mc)=(:roka,:ksiegia,:mca) and 32=32
                        group by id_ks_kasa_poz
                      ) m on m.id_ks_kasa_poz=s.id
            where s.status = 3 and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and 1=1 and 2=2 and 33=33
  
            union all
            select 'X'||s.id::text as i_d,'p03'::text as p,kb as kb, nr_rap, pozyc, sd, ndowo, lporz,
                    s.lp_dz,

                   rok_kal,mc_kal,
                   null::text as data_dz,
                   to_char(s.data_dz,'dd-mm-yyyy'::text) as d_ksieg, 
                   to_char(s.d_dowodu,'dd-mm-yyyy'::text) as d_dowodu,
                   '' as d_dowodu2,                   
                   to_char(s.d_vat,'ddmmyy'::text)  as d_vat,
                   
                   nr_dowodu,s.opis,
                   '' as koszty,null::integer as status, '' as osoba,
                   '_'||konto,
                   opera,
                   case when opera=1 then  kwota  when opera=3 then -kwota end as m_wn,
                   case when opera=2 then  kwota  when opera=4 then -kwota end as m_ma,

                               case when opera=1 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=3 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end as m_wnK,
                               case when opera=2 and kontr_prac='K' and nal_zob~'N|Z' then  kwota  
                                        when opera=4 and kontr_prac='K' and nal_zob~'N|Z' then -kwota end as m_maK,
                               case when kontr_prac='K' and nal_zob~'N|Z' then konto end as kontoK,
                   0.0 as pb_m_wn, 0.0 as pb_m_ma,
                   coalesce(poza_bil,false) as poza_bil,
                  '' as osoba_dz

            from ks_dekret s
            where (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and s.mc=:mca
                                                    and sd<>'BO' and (poza_bil=false or poza_bil=:poza_bil) and 1=1 and 2=2 and 34=34
                                                    
            ) s
            WHERE case when :is_numer = 'T' then lp_dz is not null else true end and true
            order by sort 

                 ";

      // Version 2 sorts by lp_dz ahead of the sort key. Adding 10000000 before the text cast keeps
      // small numbers at equal width, so 5 becomes 10000005 and 123 becomes 10000123, and text
      // order matches numeric order.
      if ((wersja == @"2"))
        s_dok = Replace(s_dok, @"order by sort", @"order by (10000000+lp_dz)::text, sort");

      // The part of WarSelekt that SubWarSelekt returns for ndowo goes into the 1=1 markers in the
      // branch filters and the 32=32 markers in the ks_dekret subqueries. This limits the listed
      // rows and their summed totals by the same condition, and any such partial selection
      // switches off druk_sumy and druk_rejestr.
      var warSelekt = SubWarSelekt(WarSelekt, @"ndowo");
      s_ndowo = @"";
      if ((!IsEmpty(warSelekt)))
      {
        s_dok = Replace(s_dok, @"1=1", warSelekt);
        s_dok = Replace(s_dok, @"32=32", warSelekt);
        druk_sumy = false;
        druk_rejestr = false;
      };

      s_nr_rap = @"";
      // A report-number filter is built only when kb is filled. An exact nr_rap takes precedence
      // over the nr_rap1 to nr_rap2 range, with nr_rapO placed between the column name and the
      // :nr_rap parameter.
      if ((!IsEmpty(kb)))
        if ((!IsEmpty(nr_rap)))
          s_nr_rap = @" nr_rap" + nr_rapO + @":nr_rap ";
        else
        {
          // Each test yields 0 or 1, so the product b is 1 only when both range ends are filled. A
          // half-filled range adds no filter at all.
          b = (!IsEmpty(nr_rap1) ? 1 : 0) * (!IsEmpty(nr_rap2) ? 1 : 0);
          if ((b == 1))
            s_nr_rap = @" nr_rap>=:nr_rap1 and nr_rap<=:nr_rap2 ";
        };

      if ((!IsEmpty(s_nr_rap)))
      {
        // The 2=2 marker appears only in the ks_bank_poz, ks_kasa_poz and ks_dekret line branches.
        // The nr_rap filter therefore leaves rows from ks_velsavik, ks_faz and mg_sprzedaz as they
        // are, and, like the ndowo filter, it switches off druk_sumy and druk_rejestr.
        s_dok = Replace(s_dok, @"2=2", s_nr_rap);
        druk_sumy = false;
        druk_rejestr = false;
      };

      // In the document branches sd comes from the joined sl_sd table aliased sd, so the condition
      // is rewritten from s.sd to sd.sd. It fills the 33=33 marker, which only those five branches
      // carry; when SubWarSelekt returns an empty string the marker stays true.
      WarSelekt2 = SubWarSelekt(WarSelekt, @"s.sd");
      WarSelekt2 = Replace(WarSelekt2, @"s.sd", @"sd.sd");
      if ((WarSelekt2 != @""))
        s_dok = Replace(s_dok, @"33=33", WarSelekt2);

      // The full WarSelekt goes to the 34=34 marker in the ks_dekret line branch, which reads its
      // columns directly from ks_dekret.
      if ((WarSelekt != @""))
        s_dok = Replace(s_dok, @"34=34", WarSelekt);

      // WarSelekt is also put in front of the outer filter, joined with AND. The query text spells
      // WHERE in capitals only in that outer clause; the inner clauses use lowercase where.
      if ((WarSelekt != @""))
        s_dok = Replace(s_dok, @"WHERE", @"WHERE " + WarSelekt + @" AND ");

      // The text is final from here on: every marker replacement above has to be done before the
      // command is set, and the parameters are added after it.
      SqlSetCommand(s_dok);

      SqlAddParameter(@"roka", roka);
      SqlAddParameter(@"ksiegia", ksiegia);
      SqlAddParameter(@"mca", mca);
      // When is_numer is T, the outer filter keeps only rows that have a lp_dz; any other value
      // keeps every row.
      SqlAddParameter(@"is_numer", is_numer);
      // The nr_rap parameters are bound under the same conditions that put :nr_rap, or :nr_rap1
      // and :nr_rap2, into the text. A placeholder therefore never lacks its value, and no value
      // is bound without its placeholder.
      if ((!IsEmpty(s_nr_rap)))
        if ((!IsEmpty(nr_rap)))
          SqlAddParameter(@"nr_rap", nr_rap);
        else
        {
          SqlAddParameter(@"nr_rap1", nr_rap1);
          SqlAddParameter(@"nr_rap2", nr_rap2);
        };

      // druk_poza_bil feeds the X branch test poza_bil=false or poza_bil=:poza_bil. When it is
      // true, ks_dekret lines with poza_bil true are listed as well; when it is false, only lines
      // with poza_bil false remain.
      SqlAddParameter(@"poza_bil", druk_poza_bil);

      // Runs the prepared command with the bound parameters. The rows come back ordered by sort,
      // or by lp_dz and then sort when wersja is 2.
      SqlOpenQuery();
    }
  #endregion Methodss
  }
}
