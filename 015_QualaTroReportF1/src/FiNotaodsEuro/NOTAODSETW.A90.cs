/*
 * A90 loads print headings, company data, the output path and the highest note number, then builds
 * one large SQL text in s2 and opens it with its parameters bound. The query wraps whatever s1
 * holds after ROZSELECT step 90 as subquery r, and joins settlement, contractor, recipient and
 * currency tables to it. From these joins it computes days late and the amounts that iksys.kwoods
 * and iksys.kwoodsw return. When rodz_fakt is "b", the payment-based text is swapped for the
 * balance-based one in s3. Placeholder words in the text are then replaced in a fixed order before
 * ROZSELECT step 92 runs and the query opens.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
  public partial class NOTAODSETW : ReportBase
  {

    /// <summary>
    /// Reads the print lines of descriptions of kind 'O' for the given wersja, ordered by position
    /// and then lporz, and loads them under the name NADRUK; a row whose wersja is null matches
    /// only an empty wersja value.
    /// </summary>
    public void A90() { s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='O' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja,p.lporz
            	"; SqlSetCommand(s1); SqlAddParameterT<string>( "_wersja", wersja); SqlOpenQuery();DTVSqlLoad("NADRUK" );
     // The company row is read through query slot 6 rather than the default slot; TFirma holds its
     // fifteen columns in select order.
     SqlSetCommand(@" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 "); SqlOpenQuery(6); TFirma = (object[])(ReadSelect(6));
     // If GetPath yields nothing, the path stored under pathEports is used instead.
     TPath=GetPath();  if(IsEmpty(TPath)) TPath=GetPath(@"pathEports");
     SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma limit 1 "); SqlOpenQuery(); NAZKON = (object[])(ReadSelect());
     // nazkon, the first column of the single firma row, is pasted as raw SQL text into
     // rpad(...,30,'0') in naz_kon and in the contractor sort key, so it acts as an expression,
     // not a bound value.
     nazkon=NAZKON[0];
     // TNr gets the highest numer_lp for the year and month being saved, or 0 when there is none;
     // for example, notes numbered 1 to 4 give 4.
     SqlSetCommand(@" SELECT coalesce(max(numer_lp),0) FROM ks_notaods WHERE rok_kal=:rok_kal AND mc_kal=:mc_kal"); SqlAddParameter( "rok_kal", rok_zapis); SqlAddParameter( "mc_kal", mc_zapis); SqlOpenQuery(); TNr = (object[])(ReadSelect());
     // Builds one comma-joined string of quoted regex prefixes, each '^' followed by an account,
     // for accounts not flagged is_notaods; for example, accounts 201 and 202 give '^201','^202'.
     SqlSetCommand(@" SELECT comma_concat(''''||'^'||konto||'''') FROM ks_rozr_dekl WHERE is_notaods=false "); SqlOpenQuery(7); TRozrDekl = (object[])(ReadSelect(7));
     RozrDekl="true";
     // RozrDekl stays the always-true filter unless selection is on and such accounts exist; it
     // then excludes each row whose konto matches any prefix. The leading '^XYZ' entry is the
     // array's first element, so the comma-joined list can follow it.
     if ( IsSelect ) if (Coalesce(TRozrDekl[0],"") != "") {RozrDekl = ((" not (konto ~ any(array['^XYZ',"+TRozrDekl[0])+"])) ");};
     // join_zapl is "N" for rodz_fakt "b" and "T" otherwise.
     join_zapl="T";if ((rodz_fakt)=="b") {join_zapl="N";}
     // Runs ROZSELECT step 90; the s1 text in place afterwards becomes subquery r below, which
     // must supply f_id, f_ch, z_id, w_par, f_fakt, f_zapl and the other unqualified columns the
     // outer select reads.
     RunAlgor("ROZSELECT",90);
     // Payment-based variant: rf is the invoice settlement (f_id[3]) and rz the payment (z_id[1]).
     // Days late are the payment date minus the due date; for example, due on day 10 and paid on
     // day 25 gives 15. kwoods is applied only when z_kwotw is zero, and kwoodsw, with the
     // :ods_ust_ebc rate and currency f_id[8], only when it is positive. f_dnods and f_kwods
     // measure the unpaid part up to today.
     s2 = ((((" select * from (\r\n                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,\r\n                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),f_ch[3],f_id[4]::text]::text[],\r\n            \t\t\t  w_par as f_nr_dowodu,\r\n                            rf.d_dowodu,\r\n                            rf.term_p,\r\n                            rz.d_dowodu,\r\n                           case when z_kwotw=0.0 then z_kwot else 0.0 end as z_kwot,\r\n            \t\t     case when true and rz.d_dowodu-rf.term_p>0 and (z_kwot>0 or z_kwotw>0) then rz.d_dowodu-rf.term_p else 0 end as z_dnods,\r\n                           case when z_kwotw=0.0 and rz.d_dowodu-rf.term_p>0 then iksys.kwoods(rf.term_p,rz.d_dowodu,z_kwot,coalesce(p_odsetek,0.0)) else 0.0 end as z_kwods,\r\n                           case when coalesce(current_date,CURRENT_DATE)-rf.term_p >0 and f_fakt>f_zapl then coalesce(current_date,CURRENT_DATE)-rf.term_p else 0 end as f_dnods,\r\n                           case when coalesce(current_date,CURRENT_DATE)-rf.term_p >0 then iksys.kwoods(rf.term_p,coalesce(current_date,CURRENT_DATE),f_fakt-f_zapl,coalesce(p_odsetek,0.0)) else 0.0 end as f_kwods ,\r\n            \t\t\t  f_fakt,\r\n            \t\t\t  f_zapl,\r\n            \t\t\t  coalesce(rf.konto,'') as konto,\r\n            \t\t\t  sortuj,\r\n                            rpad( "+nazkon)+" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,'0')  as naz_kon,\r\n                            f_fakt-f_zapl as saldo,\r\n                            rf.opis,\r\n                            coalesce(rf.bloka,false) as bloka,\r\n                            coalesce(rz.id_ks_dekret,-1)::bigint as id_ks_dekret,\r\n                            rz.id as id_ks_rozrachunki\r\n                            field_sodset,\r\n                            f_id[8] as id_ks_waluta,\r\n                            z_kwotw,\r\n                            case when z_kwotw>0.0 and rz.d_dowodu-rf.term_p>0 and z_kwotw>0 then rz.d_dowodu-rf.term_p else 0 end as z_dnodsw,\r\n                            case when z_kwotw>0.0 and rz.d_dowodu-rf.term_p>0 then iksys.kwoodsw(rf.term_p,rz.d_dowodu,z_kwotw,:ods_ust_ebc::numeric,f_id[8]) else 0.0 end as z_kwodsw,\r\n                            w.symbw,rz.data_kurs,rz.nr_tabeli,rz.kurs,w.opis,\r\n            \t\t\t coalesce(odb.nazwa1,''),\r\n            \t\t\t coalesce(odb.nazwa2,''),\r\n            \t\t\t coalesce(odb.kod,''),\r\n            \t\t\t coalesce(odb.poczta,odb.miejsce),\r\n            \t\t\t coalesce(odb.ulica,'')\r\n                     from ( ")+s1)+" ) r") + @"
                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]
                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]
                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            		LEFT JOIN
            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
            		 ON odb.id_kontr=kon.id
                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]
                     LEFT JOIN sl_akwiz       akw ON akw.id = f_id[6]
                     LEFT JOIN sl_zlece       zle ON zle.id = f_id[7]
                     LEFT JOIN ks_rozrachunki  rz ON  rz.id = r.z_id[1]
                     LEFT JOIN sl_sd          sdz ON sdz.id = r.z_id[2]
                     LEFT JOIN ks_kasa         ka ON  ka.id = r.z_id[3]
                     LEFT JOIN ks_kasa_poz     kp ON  kp.id = r.z_id[4]
                     LEFT JOIN sl_kasa         sk ON  sk.id = ka.id_sl_kasa
                     LEFT JOIN ks_bank         ba ON  ba.id = r.z_id[5]
                     LEFT JOIN ks_bank_poz     bp ON  bp.id = r.z_id[6]
                     LEFT JOIN sl_bank         sb ON  sb.id = ba.id_sl_bank
                     LEFT JOIN ks_waluta        w on   w.id=  rz.id_ks_waluta
                     join_sodset
                     where uniq_ods and r.f_id[8] is not null
            			and case when k_p.kp='K' then coalesce(kon.odsetki,false) else true end
                    ) as q
            	   where 9=9 and bloka<>true and ( war_druk ) and ";
     // RozrDekl is appended after the trailing "and", so it must always be a complete boolean
     // expression; "true" keeps the text valid when no accounts are excluded.
     s2 = ((s2+RozrDekl)+@"
                    order by sort
                  ");
     // Default duplicate guard for uniq_ods: drops payments whose rz.id already has a
     // currency-marked line in ks_notaods_poz.
     s31=" not exists ( select id from ks_notaods_poz where id_ks_rozrachunki=rz.id  and  id_ks_waluta is not null ) ";
     // Balance-based variant: there is no payment join, so d_zaplaty is dzien and days late run
     // from the due date to dzien or today. Rows need an open balance in either the base or the
     // currency amounts, and a due date before that day.
     s3 = (((((@"
                   select * from (
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,
                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),f_ch[3],f_id[4]::text]::text[],
            			  f_nr_dowodu,
                            rf.d_dowodu,
                            rf.term_p,
                             :dzien::date as d_zaplaty,
                             f_fakt-f_zapl as saldo,
                             case when true      then coalesce(:dzien::date,CURRENT_DATE)-rf.term_p else 0 end as z_dnods,
                             case when f_faktw=0 then iksys.kwoods(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),f_fakt-f_zapl,coalesce(p_odsetek,0.0)) else 0.00 end as z_kwods,
                             0,
                             0.00,
            			  f_fakt,
            			  f_zapl,
            			  rf.konto,
            			  sortuj,
                            rpad( "+nazkon)+@" ,30,'0' ) as naz_kon,
                            f_fakt-f_zapl,
                            rf.opis,
                            coalesce(rf.bloka,false) as bloka,
                            coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,
                            rf.id as id_ks_rozrachunki
                            field_sodset,
                            f_id[8] as id_ks_waluta,
                            f_faktw-f_zaplw as saldow,
                            case when f_faktw-f_zaplw>0 then coalesce(:dzien::date,CURRENT_DATE)-rf.term_p else 0 end as z_dnodsw,
                            case when f_faktw-f_zaplw>0 then iksys.kwoodsw(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),f_faktw-f_zaplw,:ods_ust_ebc::numeric,f_id[8]) else 0.0 end as z_kwodsw,
                            w.symbw,rf.data_kurs,rf.nr_tabeli,rf.kurs,w.opis,
                           coalesce(odb.nazwa1,''),
            			 coalesce(odb.nazwa2,''),
            			 coalesce(odb.kod,''),
            			 coalesce(odb.poczta,odb.miejsce),
            			 coalesce(odb.ulica,'')
                     from ( ")+s1)+" ) r\r\n                     LEFT JOIN ks_rozrachunki  rf ON  rf.id = r.f_id[3]\r\n                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]\r\n                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n            		LEFT JOIN\r\n            		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica\r\n            				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb\r\n            		 ON odb.id_kontr=kon.id\r\n                     LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]\r\n                     LEFT JOIN ks_waluta        w on   w.id=  rf.id_ks_waluta\r\n                     where  r.f_id[8] is not null\r\n                            and ( f_faktw>f_zaplw or f_fakt>f_zapl )\r\n                            and rf.term_p-coalesce(:dzien::date,CURRENT_DATE)<0\r\n                            and uniq_ods\r\n            			 and case when k_p.kp='K' then coalesce(kon.odsetki,false) else true end\r\n                   ) as q\r\n            	   where 9=9 and bloka<>true and ( war_druk ) and ")+RozrDekl)+@"
                    order by sort
                  ";
     field_odset="rz_kwods,0.00 as rf_kwods,rz_kwodsw,0.00 as rf_kwodsw";
     rodz_faktur="Z";
     // Switches to s3. s31 is redefined here because s3 has no rz alias; the new check is keyed on
     // r.f_id[3] and limited to notes of the same rok_kal and mc_kal.
     if ((rodz_fakt)=="b") {s2=s3; rodz_faktur="S"; s31=" not exists ( select w.id from ks_notaods_poz o left join ks_notaods w on w.id=o.id_ks_notaods where o.id_ks_rozrachunki=r.f_id[3] and (rok_kal,mc_kal)=(:rok_kal::smallint,:mc_kal::smallint)  and  o.id_ks_waluta is not null ) ";}
     // war_druk chooses which amounts must reach their thresholds. Neither flag gives false and so
     // an empty result; only druk_wal tests the currency amount; only druk_zl tests the base
     // amount; with both flags set, a row meeting either threshold is accepted.
     if(!druk_zl && !druk_wal) {s2 = Replace(s2,"war_druk"," false "); }
     else {if(!druk_zl){s2 = Replace(s2,"war_druk"," z_kwodsw>=:z_kwodsw ");}
     else {if(!druk_wal){s2 = Replace(s2,"war_druk"," z_kwods>=:z_kwods ");}
     else {s2 = Replace(s2,"war_druk"," z_kwods>=:z_kwods or z_kwodsw>=:z_kwodsw ");};};}
     // Empty sort choices fall back to "1".
     sortg=(IsEmpty(sortg))?"1":sortg;
     sortf=(IsEmpty(sortf))?"1":sortf;
     // For sortf "2" the key is the account, the year left-padded to 4 characters and the month to
     // 6, then the document number; otherwise it is the account, the due date (today if missing)
     // and the document number.
     if(sortf=="2") {sortuj=@"f_konto||lpad(coalesce(rf.rok_kal,0)::text,4)||lpad(coalesce(rf.mc_kal,0)::text,6)||f_nr_dowodu as sort";}
     else {sortuj=@"f_konto||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";}
     // Grouping "2" prefixes the key with the same rpad(nazkon) text and the contractor or person
     // NIP padded to 15, so rows group by contractor first; TKumul becomes Tabl(45) here instead
     // of Tabl(76,16).
     if(sortg=="2") {sortuj=((@" rpad( " + nazkon)+@" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||")+sortuj;TKumul=Tabl(45); }
     else  {TKumul=Tabl(76,16);}
     // When zapis is false, uniq_ods becomes true, so rows already on notes are not filtered out.
     if(zapis){ s2 = Replace(s2,"uniq_ods",s31);}else{s2 = Replace(s2,"uniq_ods"," true ");};
     s2 = Replace(s2,"sortuj",sortuj);
     // s_odsw is substituted for any odsetkiw placeholder in the text.
     s2 = Replace(s2,"odsetkiw",s_odsw);
     // Each filter is inserted ahead of " AND 9=9 ", which keeps the 9=9 marker in place so a
     // second filter can be stacked the same way. field_sodset follows id_ks_rozrachunki with no
     // comma, so each replacement starts with one; with any filter, the rz_ columns come from
     // join_sodset.
     if((where_sodset!="") && (where_sodsetw!="")) {
      s2 = Replace(s2,"field_sodset",",rz_kwods,0.00 as rf_kwods, rz_kwodsw,0.00 as rf_kwodsw");
      s2 = Replace(s2,"join_sodset",join_sodset);
      s2 = Replace(s2,"9=9",(where_sodset+@" AND 9=9 "));
      s2 = Replace(s2,"9=9",(where_sodsetw+@" AND 9=9 "));
      }
     else {
      if ((where_sodsetw!="")) {
      s2 = Replace(s2,"field_sodset",",rz_kwods,0.00 as rf_kwods,rz_kwodsw,0.00 as rf_kwodsw");
      s2 = Replace(s2,"join_sodset",join_sodset);
      s2 = Replace(s2,"9=9",(where_sodsetw+@" AND 9=9 "));
      }
      else if ((where_sodset!="")) {
      s2 = Replace(s2,"field_sodset",",rz_kwods,0.00 as rf_kwods,rz_kwodsw,0.00 as rf_kwodsw");
      s2 = Replace(s2,"join_sodset",join_sodset);
      s2 = Replace(s2,"9=9",(where_sodset+@" AND 9=9 "));
      }
      else {
      // Without filters the same four columns are filled with zeros and join_sodset is blanked, so
      // the column list keeps its shape.
      s2 = Replace(s2,"field_sodset",",0.00 as rz_kwods,0.00 as rf_kwods,0.00 as rz_kwodsw,0.00 as rf_kwodsw");
      s2 = Replace(s2,"join_sodset"," ");
     }}
     // Empty thresholds become 0.01, so rows with a zero amount are dropped; for example, a
     // computed 0.00 fails z_kwods>=0.01 while 0.01 passes.
     if(IsEmpty(z_kwods)) z_kwods=0.01m;
     if(IsEmpty(z_kwodsw)) z_kwodsw=0.01m;
     SqlSetCommand(s2);
     // The dzien parameter is always added; when dzien is empty it is null and the :dzien::date
     // references fall back through coalesce to CURRENT_DATE.
     SqlAddParameterT<System.DateTime>( "dzien", dzien);
     SqlAddParameter( "z_kwods", z_kwods);
     SqlAddParameter( "z_kwodsw", z_kwodsw);
     // rok_kal and mc_kal take rok_zapis and mc_zapis, the same values as the TNr lookup; the "b"
     // variant's duplicate check compares notes against them.
     SqlAddParameter( "rok_kal", rok_zapis);
     SqlAddParameter( "mc_kal", mc_zapis);
     SqlAddParameter( "ods_ust_ebc", ods_ust_ebc);
     // ROZSELECT step 92 runs after every parameter is bound and before the query is opened.
     RunAlgor("ROZSELECT",92);
     SqlOpenQuery(); 
    }
  }
}
