/*
 * Prepares the data for printing currency interest notes. It loads the version's print text lines
 * into the NADRUK view, reads company data, the output path and the nazkon expression, takes the
 * year and month from the selection and runs modulf1.przelicz_wal_ods for them. It then builds one
 * query over the items of the selected notes, filling the war_druk, sortuj and 1=1 placeholders
 * from the print flags, sort_com and the grid selection, and opens it. A01 reads those rows in
 * sort order and starts a new contractor whenever the leading 45 or 55 characters of the sort
 * column change.
 */
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class BFR04DRU0W: ReportBase
    {
        public void A90() 
        { 
                  s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='O' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	"; SqlSetCommand(s1); SqlAddParameterT<string>("_wersja",wersja);;  
                  // A01 spools the RTF note templates only when NADRUK holds no rows, so an empty
                  // result here changes how notes are printed. When GetPath(00) is empty the
                  // pathEports setting is used instead.
                  SqlOpenQuery(00); DTVSqlLoad("NADRUK",4); SqlSetCommand(@" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 "); SqlOpenQuery(06); TFirma=(object[])ReadSelect(06); TPath=GetPath(00);if(IsEmpty(TPath)){TPath=GetPath("pathEports");}
                  // nazkon is spliced unquoted into the SQL text below, so it acts as an SQL
                  // expression that gets padded to 30 characters, not as a literal value.
                  SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma limit 1 ");SqlOpenQuery(00);NAZKON=(object[])ReadSelect(00);nazkon=NAZKON[0];
                  // TRokMc[0] is the year and TRokMc[1] the month, in the order selected here, and
                  // both feed the next statement.
                  SqlSetCommand(@" SELECT rok_kal,mc_kal FROM :select limit 1 ");SqlOpenQuery(05);TRokMc=(object[])ReadSelect(5);
                  // Runs as DML with both values cast to smallint, before the item query is built
                  // and opened.
                  SqlSetCommand(@" SELECT  modulf1.przelicz_wal_ods(:r_kal::smallint,:m_kal::smallint) ");SqlAddParameter("r_kal",TRokMc[0]);SqlAddParameter("m_kal",TRokMc[1]);SqlOpenDml(); 
                  // Currency rows (kwotaw not 0) get 0 in the local saldo and interest columns.
                  // Only those rows get symbol, rate date, table, rate and description, which come
                  // from the note's currency when the note has one and otherwise from the item.
                  // Column 14 is the sort key that A01 cuts to build the contractor key.
                  s2=@"
                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,'')::text,20,' ') as srt,
                                               array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],
             					           poz.nr_dowodu,
                             poz.d_dowodu,
                             poz.term_p,
                             poz.d_zaplaty,
                           case when coalesce(poz.kwotaw,0.0)<>0.00 then 0.0 else poz.kwota     end as saldo,
                             poz.dni_zwloki,
                           case when coalesce(poz.kwotaw,0.0)<>0.00 then 0.0 else poz.k_odsetek end as k_odsetek,
                             0,
                             0.00,
             					           0.00,
             					           0.00,
             					           poz.konto,
             					           sortuj,
                             rpad( "+nazkon+@" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,'0') as naz_kon,
                             poz.kwota,
                             coalesce(xxx.numer,''::text) as numer,
                             coalesce(poz.status,false) as bloka,
                             0,0,0,0,0,0,
                             poz.id_ks_waluta,
                             poz.kwotaw as saldow,
                             0,
                             poz.k_odsetekw  as k_odsetekw,
                            case when coalesce(poz.kwotaw,0.0)<>0.00 then  case when xxx.id_ks_waluta is not null then wg.symbw      else w.symbw       end else null::character varying  end as symbw,
                            case when coalesce(poz.kwotaw,0.0)<>0.00 then  case when xxx.id_ks_waluta is not null then xxx.data_kurs else poz.data_kurs end else null::date    end as data_kurs,
                            case when coalesce(poz.kwotaw,0.0)<>0.00 then  case when xxx.id_ks_waluta is not null then xxx.nr_tabeli else poz.nr_tabeli end else null::integer end as nr_tabeli,
                            case when coalesce(poz.kwotaw,0.0)<>0.00 then  case when xxx.id_ks_waluta is not null then xxx.kurs      else poz.kurs      end else null::numeric end as kurs,
                            case when coalesce(poz.kwotaw,0.0)<>0.00 then  case when xxx.id_ks_waluta is not null then wg.opis       else w.opis        end else null::character varying end as opis,
                             coalesce(odb.nazwa1,''),
             					  coalesce(odb.nazwa2,''),
             					  coalesce(odb.kod,''),
             					  coalesce(odb.poczta,odb.miejsce),
             					  coalesce(odb.ulica,''),
                             coalesce(xxx.opis_alg,'') as opis_alg,
             					  xxx.d_dowodu
              from ks_notaods_poz poz
              left join :select            on xxx.id=poz.id_ks_notaods
              LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND  k_p.kp::text = xxx.zlepr
              LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
              LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
             		LEFT JOIN
             		( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica
             				 from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb
             		 ON odb.id_kontr=kon.id
              LEFT JOIN ks_waluta        w on   w.id=  poz.id_ks_waluta
              LEFT JOIN ks_waluta       wg on  wg.id=  xxx.id_ks_waluta
              LEFT JOIN ks_waluta_kurs  wp on (wp.id_ks_waluta,wp.data_kurs,wp.nr_tabeli) = (xxx.id_ks_waluta,xxx.data_kurs,xxx.nr_tabeli )
              where xxx.id is not null and poz.id_ks_waluta is not null and 1=1 and war_druk
              order by sort
                     ";
                  // war_druk resolves as follows: neither flag gives false, only currency printing
                  // gives kwotaw>0, only local printing gives kwotaw=0, and both give true.
                  if(!druk_kwo_zl && !druk_wal){s2=Replace(s2,"war_druk"," false ");}else{if(!druk_kwo_zl){s2=Replace(s2,"war_druk"," poz.kwotaw>0 ");}else{if(!druk_wal){s2=Replace(s2,"war_druk"," poz.kwotaw=0 ");}else{s2=Replace(s2,"war_druk"," true ");}}}
                  if(IsEmpty(sortg))sortg="1";
                  if(IsEmpty(sortf))sortf="1";
                  sortuj=" rpad(xxx.numer::text,10,' ') as sort ";
                  // The key width matches A01: sort_com 1 puts 30 plus 15 characters in front of
                  // the note number. That is the 45 characters A01 keeps and the value TKumul
                  // receives.
                  if(sort_com==1){sortuj=" rpad( "+nazkon+@" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;TKumul=Tabl(45);};
                  // sort_com 2 and 3 put 10 more characters first, the partner number here and the
                  // zero-padded note number in the next line, giving the 55 that A01 uses.
                  if(sort_com==2){sortuj=" rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( "+nazkon+@" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;TKumul=Tabl(55);};
                  if(sort_com==3){sortuj=" lpad(coalesce(xxx.numer)::text,10,'0')||rpad( "+nazkon+@" ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;TKumul=Tabl(55);};
                  s2=Replace(s2,"sortuj",sortuj);st=GridSelRow();
                  // With grid rows marked, the 1=1 placeholder becomes xxx.id in (...), so only
                  // those notes are printed; otherwise every note of the selection is.
                  if(!IsEmpty(st)) {s2=Replace(s2,"1=1"," xxx.id in ("+ st +")");} 
                  // Rows come back ordered by the sort column, which is the order A01 relies on to
                  // group by contractor.
                  SqlSetCommand(s2);SqlOpenQuery(000000); 
        }
    }
}
