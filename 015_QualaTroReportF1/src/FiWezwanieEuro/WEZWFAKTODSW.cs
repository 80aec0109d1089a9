/*
 * Builds and opens the data query for a payment-demand printout of overdue settlements in złoty
 * and in foreign currency. A90 first loads the print text rows, company data, a naming expression,
 * the highest demand number for the month and a list of accounts to exclude, then runs step 90 of
 * the ROZSELECT algorithm. Whatever s1 holds after that step becomes the inner subquery r of s2.
 * The placeholders war_druk, sortuj and uniq_fak in s2 are replaced with SQL chosen from druk_zl,
 * druk_wal, sort_com and zapis before the query is opened.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A90()   // rozrachunki
        {
            // Print text rows come from descriptions of kind 'W' for the current version, where a
            // missing version counts as empty text, ordered by pozycja and then lporz.
            s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='W' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	";
            SqlSetCommand((string)s1);
            SqlAddParameterT<string>("_wersja",wersja);
            SqlOpenQuery();

            DTVSqlLoad("NADRUK",4);

            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ");
            // Company data is opened as query number 6 and read back with the same number on the
            // next line.
            SqlOpenQuery(6);
            TFirma = (object[])ReadSelect(6);

            TPath=GetPath(0);
            // Falls back to the pathEports path when the first path is empty.
            if ((bool)(IsEmpty(TPath))) TPath=GetPath("pathEports");
            SqlSetCommand(@" select nazwa_kontr_roz from firma limit 1 ");
            SqlOpenQuery();
            NAZKON = (object[])ReadSelect();
            // nazkon is pasted unquoted into the SQL inside rpad, so its text must itself be a
            // valid SQL expression or literal.
            nazkon = NAZKON[0];
            TNr = Tabl(0);
            // coalesce returns 0 for a month with no demands yet.
            SqlSetCommand(@" select coalesce(max(numer_lp),0) from ks_wezwanie where rok_kal=:rok_kal and mc_kal=:mc_kal"); // obliczamy numer dokumentu
            SqlAddParameter("rok_kal",rok_zapis);
            SqlAddParameter("mc_kal",mc_zapis);
            SqlOpenQuery();
            TNr = (object[])ReadSelect();// obliczyliśmy z jakim numerem
            // comma_concat yields a list of quoted patterns, each an account prefixed with the ^
            // anchor, for every account whose is_wezwanie is false.
            SqlSetCommand("select comma_concat(''''||'^'||konto||'''')  from ks_rozr_dekl where is_wezwanie=false "); //pobieramy na podstawie konta
            SqlOpenQuery(7);
            TRozrDekl = (object[])ReadSelect(7);
            RozrDekl = (object)"true";
            // With no such accounts the filter stays the literal true. Otherwise a listed account
            // 201 gives the pattern ^201, so settlements on 201-1 are dropped.
            if (!(IsEmpty(TRozrDekl[0])))
            { 
                RozrDekl = " not (rf.konto ~ any(array['^XYZ'," + TRozrDekl[0] + "])) ";
            }

            join_zapl=(object)"N";
            RunAlgor("ROZSELECT",90);
            // saldo is the złoty balance only when f_faktw and f_zaplw are both 0, and 0.0
            // otherwise. Currency interest and rate columns are filled only when saldow,
            // f_faktw-f_zaplw, is positive. Days overdue are dzien, or today when dzien is null,
            // minus term_p, so a due date 10 days earlier gives 10. The where clause keeps only
            // rows where term_p minus that day is negative.
            s2="\r\n                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(w_par,''),50,' ') as srt,\r\n                            array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),coalesce(r.f_ch[3],''),r.f_id[4]::text]::text[],\r\n            \t\t\t  f_nr_dowodu,\r\n                            rf.d_dowodu,\r\n                            rf.term_p,\r\n                            rf.opis,\r\n                            case when f_faktw=f_zaplw and f_faktw=0 then f_fakt-f_zapl else 0.0 end as saldo,\r\n                            coalesce(:dzien::date,CURRENT_DATE)-rf.term_p as f_dnods,\r\n                            iksys.kwoods(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),case when f_faktw=f_zaplw and f_faktw=0 then f_fakt-f_zapl else 0.0 end,coalesce(p_odsetek,0.0)) as f_kwods,\r\n            \t\t\t  f_fakt,\r\n            \t\t\t  f_zapl,\r\n            \t\t\t  rf.konto,\r\n            \t\t\t  sortuj,\r\n                            rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,\r\n                            coalesce(rf.id_ks_dekret,-1)::bigint as id_ks_dekret,\r\n                            rf.id as id_ks_rozrachunki,\r\n                            f_id[8] as id_ks_waluta,\r\n                            f_faktw-f_zaplw as saldow,\r\n                            case when f_faktw-f_zaplw>0 then coalesce(:dzien::date,CURRENT_DATE)-rf.term_p else 0 end as z_dnodsw,\r\n                            case when f_faktw-f_zaplw>0 then iksys.kwoodsw(rf.term_p,coalesce(:dzien::date,CURRENT_DATE),f_faktw-f_zaplw,0.0,f_id[8]) else 0.0 end as z_kwodsw,\r\n                            case when f_faktw-f_zaplw>0 then w.symbw else '' end,\r\n                            case when f_faktw-f_zaplw>0 then rf.data_kurs else null::date end,\r\n                            case when f_faktw-f_zaplw>0 then rf.nr_tabeli else null::smallint end,\r\n                            case when f_faktw-f_zaplw>0 then rf.kurs else null::numeric end,\r\n                            w.opis,\r\n                          \tcoalesce(odb.nazwa1,''),\r\n            \t\t\tcoalesce(odb.nazwa2,''),\r\n            \t\t\tcoalesce(odb.kod,''),\r\n            \t\t\tcoalesce(odb.poczta,odb.miejsce),\r\n            \t\t\tcoalesce(odb.ulica,'')\r\n                     from ( "+s1+" ) r\r\n                     LEFT JOIN ks_rozrachunki  rf ON  rf.id =  r.f_id[3]\r\n                     LEFT JOIN kontr_perso    k_p ON k_p.id = f_id[4]      AND  k_p.kp::text = f_ch[3]\r\n                     LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n                     LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n                     LEFT JOIN\r\n            \t\t( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica\r\n            \t\t\t\t from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb\r\n            \t\t ON odb.id_kontr=kon.id\r\n            \t    LEFT JOIN sl_sd          sdf ON sdf.id = f_id[5]\r\n                     LEFT JOIN ks_waluta        w on   w.id=  rf.id_ks_waluta\r\n                     where 9=9 and r.f_id[8] is not null and ( war_druk ) and rf.term_p-coalesce(:dzien::date,CURRENT_DATE)<0 and uniq_fak  and "+RozrDekl+"\r\n                     order by sort\r\n                  ";

            // The default key is account, then due date (today when it is missing), then document
            // number, aliased as sort for the ORDER BY.
            sortuj= "f_konto||coalesce(rf.term_p,current_date)::text||f_nr_dowodu as sort";
            // sort_com 1 puts the nazkon expression and the NIP padded to 15 in front. sort_com 2
            // puts the contractor number padded to 10 before both. Each also sets TKumul.
            if (sort_com==1)
            {
                sortuj=" rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
                TKumul=Tabl(45);
            }
            if (sort_com==2)
            {
                sortuj=" rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||"+sortuj;
                TKumul=Tabl(55);
            }
            // With neither złoty nor currency printing chosen, the filter is false and no rows
            // return. Currency only keeps unpaid currency amounts. Złoty only keeps rows with no
            // currency amount where the invoice exceeds the payment.
            if (!druk_zl && !druk_wal)
            { 
                s2=Replace(s2, "war_druk" , " false ");
            }
            else if (!druk_zl)
            {  
                s2=Replace(s2, "war_druk" , " f_faktw>f_zaplw " );
            }
            else if (!druk_wal)
            {
                s2=Replace(s2, "war_druk" , " f_faktw=0 and f_fakt>f_zapl ");
            }
            else
            {
                s2=Replace(s2, "war_druk" , " true " );
            }
            s2=Replace(s2, "sortuj" , sortuj );

            // When saving, settlements already on a currency demand position for the same rok_kal
            // and mc_kal are left out, so they are not demanded twice in that month.
            if((bool)(zapis))
            {
                s2=Replace(s2, "uniq_fak" ,  " not exists ( select w.id from ks_wezwanie_poz o left join ks_wezwanie w on w.id=o.id_ks_wezwanie where o.id_ks_rozrachunki=r.f_id[3] and (w.rok_kal,w.mc_kal)=(:rok_kal::smallint,:mc_kal::smallint)  and o.id_ks_waluta is not null ) " );
            }
            else
                s2=Replace(s2, "uniq_fak" ,  " true " );
            // ROZSELECT step 92 runs after the command is set and before the parameters are bound.
            // The parameter names match the :dzien, :rok_kal and :mc_kal markers in s2.
            SqlSetCommand((string)s2);
            RunAlgor("ROZSELECT",92);
            SqlAddParameterT<DateTime>("dzien",dzien);
            SqlAddParameter("rok_kal",rok_zapis);
            SqlAddParameter("mc_kal",mc_zapis);
            SqlOpenQuery();
        }
    }
}
