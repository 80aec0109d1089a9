/*
 * Builds and opens the query that lists open settlements per contractor, with PLN and
 * foreign-currency balances, overdue days and interest. A90 first loads the print wording for
 * version wersja, the company header row and an export path. It then reads the contractor-name
 * expression and the accounts to exclude, and assembles s2 around s1 as subquery r. The
 * placeholder words war_druk, sortuj and uniq_fak inside s2 are replaced according to druk_zl,
 * druk_wal and zapis before the command is set. ROZSELECT steps 90 and 92 run between these
 * stages, and the result is left open on cursor 0.
 */
#pragma warning disable 109
namespace QualaTro.Report.F1.FiSaldaEuro {
	using System;
	using System.Linq;
	using QualaTro.Algor;

public partial class SALDAPOTWWAL : ReportBase {
	 public void A90() {
// Selects print lines of kind 'S' for the version, ordered by position then lporz; a null or false
// bold becomes 0, otherwise 1.
s1=@"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz = 'S' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	";
SqlSetCommand(s1);
SqlAddParameterT<string>("_wersja",wersja);
SqlOpenQuery(0, null);
DTVSqlLoad("NADRUK", 4);
SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,coalesce(kapital,0),krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ");
SqlOpenQuery(6, null);
TFirma = ReadSelect(6);
TPath = GetPath(0);
// When GetPath(0) is empty, the pathEports setting is used instead.
if(IsEmpty(TPath)){
   TPath = GetPath("pathEports");
}
SqlSetCommand(@" select nazwa_kontr_roz from firma limit 1 ");
SqlOpenQuery(0, null);
NAZKON=ReadSelect(0);
	// Only the first column is kept, and it is spliced unquoted into the SQL text of naz_kon and
	// the sort key.
	nazkon=NAZKON[0];
// Each excluded account becomes a quoted regex anchored at the start, e.g. '^201', joined by
// commas.
SqlSetCommand("select comma_concat(''''||'^'||konto||'''')  from ks_rozr_dekl where is_potwsald=false ");
SqlOpenQuery(7, null);
TRozrDekl=ReadSelect(7);
RozrDekl="true";
// With accounts '^201','^202' this yields not (rf.konto ~ any(array['^XYZ','^201','^202'])),
// dropping any konto starting with 201 or 202; with no accounts the filter stays true.
if (((bool)IsEmpty(TRozrDekl[0]))==false){RozrDekl=" not (rf.konto ~ any(array['^XYZ',"+TRozrDekl[0]+"])) ";}
join_zapl="N";
RunAlgor("ROZSELECT",90);
// s2 nests s1 as it stands after ROZSELECT step 90. nal and zob carry the PLN balance only when
// both currency amounts are zero: fakt 100, zapl 40 and r_nal_zob 'N' give nal 60. The currency
// symbol, rate and interest columns are filled only when the currency balance is positive. The
// outer filter keeps rows with either balance nonzero.
s2 =@"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),coalesce(r.f_ch[3],''),r.f_id[4]::text]::text[],
             		      f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                            rf.opis,
                            case when  r_nal_zob='N' and f_faktw=f_zaplw and f_faktw=0 then f_fakt-f_zapl else 0.0 end as nal,
                            case when  r_nal_zob='Z' and f_faktw=f_zaplw and f_faktw=0 then f_fakt-f_zapl else 0.0 end as zob,
                            coalesce(:dzien::date,CURRENT_DATE)-rf.term_p as f_dnods,
                            iksys.kwoods(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),case when f_faktw=f_zaplw and f_faktw=0 then f_fakt-f_zapl else 0.0 end,coalesce(p_odsetek,0.0)) as f_kwods,
            			 f_fakt,
            		      f_zapl,
            			 rf.konto,
            		      sortuj,
                            rpad( " + nazkon + @" ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,
                            coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rf.id as id_ks_rozrachunki,
                            f_id[8] as id_ks_waluta,
                            case when r_nal_zob='N' then  (f_faktw-f_zaplw) else 0 end as nalw,
            			  case when r_nal_zob='Z' then  (f_faktw-f_zaplw) else 0 end as zobw,
                            case when f_faktw-f_zaplw>0 then coalesce(:dzien::date,CURRENT_DATE)-rf.term_p else 0 end as z_dnodsw,
                            case when f_faktw-f_zaplw>0 then iksys.kwoodsw(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),f_faktw-f_zaplw,0.0,f_id[8]) else 0.0 end as z_kwodsw,
                            case when f_faktw-f_zaplw>0 then w.symbw else '' end,
                            case when f_faktw-f_zaplw>0 then rf.data_kurs else null::date end,
                            case when f_faktw-f_zaplw>0 then rf.nr_tabeli else null::smallint end,
                            case when f_faktw-f_zaplw>0 then rf.kurs else null::numeric end,
                            w.opis,
                          	coalesce(odb.nazwa1,''),
            			coalesce(odb.nazwa2,''),
            			coalesce(odb.kod,''),
            			coalesce(odb.poczta,odb.miejsce),
            			coalesce(odb.ulica,''),
                          r_nal_zob
                     from ( "
   +s1+ @" ) r
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                     LEFT JOIN
            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
            		 ON odb.id_kontr=kon.id
            	    LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN ks_waluta        w on   w.id=  rf.id_ks_waluta
                     LEFT JOIN ks_wezwanie_poz o on o.id_ks_rozrachunki=r.f_id[3]
                     where 9=9 and r.f_id[8] is not null
                               and (f_faktw<>f_zaplw or f_fakt<>f_zapl)
                               and ( war_druk )
                               and "
   +RozrDekl+ @"
                               and  uniq_fak
                     order by sort
                  ";
sortuj="f_konto||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";
sortuj=" rpad( "+nazkon+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
TKumul=Tabl(45);
// Neither PLN nor currency printing selected yields false, so the query returns no rows; both
// selected yields true and only the outer open-balance filter applies.
if((bool)druk_zl==false&&(bool)druk_wal==false){
 s2=Replace(s2,"war_druk"," false ");
}
else if((bool)druk_zl==true&&(bool)druk_wal==false){
 // PLN only: rows with no currency amount and an unpaid PLN balance.
 s2=Replace(s2,"war_druk"," f_faktw=0 and f_fakt<>f_zapl ");
}
else if((bool)druk_zl==false&&(bool)druk_wal==true){
 // Currency only: rows whose currency invoiced and paid amounts differ.
 s2=Replace(s2,"war_druk"," f_faktw<>f_zaplw ");
}
else {
 s2=Replace(s2,"war_druk"," true ");
}
		
// Puts the full sort expression where s2 lists the sortuj column; its alias sort drives the order
// by.
s2=Replace(s2,"sortuj",sortuj);
// When saving, a settlement already stored with a currency for the same rok_kal and mc_kal is
// skipped, so repeated runs for one month do not list it again.
if ((bool)zapis)s2=Replace(s2,"uniq_fak"," not exists ( select w.id from ks_salda_poz o left join ks_salda w on w.id=o.id_ks_salda where o.id_ks_rozrachunki=r.f_id[3] and (rok_kal,mc_kal)=(:rok_kal::smallint,:mc_kal::smallint) and o.id_ks_waluta is not null ) ");
else s2=Replace(s2,"uniq_fak"," true ");

SqlSetCommand(s2);
RunAlgor("ROZSELECT",92);
// dzien is always bound; when empty the query falls back to CURRENT_DATE through coalesce for
// overdue days and interest.
SqlAddParameterT<DateTime>("dzien",dzien);
// rok_kal and mc_kal are bound even when uniq_fak became true and the query no longer uses them.
SqlAddParameter("rok_kal",rok_zapis);
SqlAddParameter("mc_kal",mc_zapis);
SqlOpenQuery(0, null);
	 }
}
}
#pragma warning restore 109
