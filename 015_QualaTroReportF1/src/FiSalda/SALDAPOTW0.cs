/*
 * Prepares data for a balance-confirmation report. A90 first loads the print-description lines for
 * kind 'S' and the chosen version, the company header row and the output path. It then wraps the
 * settlement query s1 into the main query s2, which lists each counterparty whose summed invoice
 * and payment amounts match. That query is opened last, after the ROZSELECT steps 90 and 92, and
 * its order of steps matters.
 */
namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW0 : Algor.ReportBase
    {
        public void A90()
        {
            // Nulls become defaults and bold becomes 0 or 1, so each row always carries text, a
            // flag and an order; rows sort by pozycja, then lporz.
            s1 = @"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='S' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja, p.lporz
            	";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_wersja", wersja);
            SqlOpenQuery();
            DTVSqlLoad("NADRUK", 4);
            SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,coalesce(kapital,0),krs,coalesce(opis,''),druk_stop,idfirm,miejsc FROM iksys.v_firma1 ");
            SqlOpenQuery(6);
            TFirma = ReadSelect(6);
            // Index 16 is the miejsc column, so miejsdata is replaced by "place, dn. dd.MM.yyyy
            // r." built from today's date.
            TFirma[8] = TFirma[16] + ", dn. " + DataNowS("dd.MM.yyyy") + " r.";

            TPath = GetPath();
            // If the default path is empty, the pathEports setting is used instead.
            if (IsEmpty(TPath)) TPath = GetPath("pathEports");
            SqlSetCommand(@" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery();
            NAZKON = ReadSelect();
            nazkon = NAZKON[0];

            // Joins every account with is_potwsald=false, each as a quoted '^konto' regex prefix,
            // into one text value.
            SqlSetCommand(@" SELECT comma_concat(''''||'^'||konto||'''') FROM ks_rozr_dekl WHERE is_potwsald=false "); SqlOpenQuery(7); TRozrDekl = ReadSelect(7);
            RozrDekl = "true";
            // With no such accounts the filter stays "true". Otherwise, for a list like
            // '^201','^202', rows whose f_konto matches any prefix in the array are excluded.
            if (!IsEmpty(TRozrDekl[0])) RozrDekl = " not (f_konto ~ any(array['^XYZ'," + TRozrDekl[0] + "])) ";

            kontob = "";
            join_zapl = "N";
            RunAlgor("ROZSELECT", 90);
            // s11 is s1 with its f_fakt<>f_zapl filter turned off, so it keeps every row.
            s11 = Replace(s1, "f_fakt<>f_zapl", "true");
            // EXCEPT ALL removes each zlepr/id_kontr_perso group whose summed amounts differ in
            // either column pair, leaving only the balanced groups. Commas are removed from the
            // name and address fields. The receiver data comes from the lowest-id type 'O' row per
            // contractor.
            s2 = "\r\n                   select lpad(coalesce(kon.nip,''),16,' ') as nip,\r\n                          array[replace(coalesce(kon.nazwa1,''),',',''),replace(coalesce(kon.nazwa2,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,''),replace(coalesce(kon.poczta,kon.miejsce,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,''),',',' '),coalesce(kon.nr_kontr,''),coalesce(q3.zlepr,''),q3.id_kontr_perso::text]::text[],\r\n                          rpad( coalesce(trim(kon.nazwa1),'')||' '||coalesce(trim(kon.nazwa2),'')||' '|| coalesce(trim(kon.miejsce),'')||' '||coalesce(trim(per.nazwisko),'')||' '||coalesce(trim(per.imie),'') ,30,'0' ) as naz_kon,\r\n            \t\t    rpad( coalesce(trim(kon.nazwa1),'')||' '||coalesce(trim(kon.nazwa2),'')||' '|| coalesce(trim(kon.miejsce),'')||' '||coalesce(trim(per.nazwisko),'')||' '||coalesce(trim(per.imie),'') ,30,'0' )||lpad(coalesce(kon.nip,''),15,' ') as sort,\r\n            \t\t\tcoalesce(odb.nazwa1,''),\r\n            \t\t\tcoalesce(odb.nazwa2,''),\r\n            \t\t\tcoalesce(odb.kod,''),\r\n            \t\t\tcoalesce(odb.poczta,odb.miejsce),\r\n            \t\t\tcoalesce(odb.ulica,'')\r\n                   from (\r\n                          select f_ch[3] as zlepr,f_id[4] as id_kontr_perso\r\n                          from ( " + s11 + " ) fr\r\n                          where " + RozrDekl + "\r\n                          group by f_ch[3], f_id[4]\r\n                          EXCEPT ALL\r\n                          select zlepr,id_kontr_perso\r\n                          from (\r\n                                select f_ch[3] as zlepr,f_id[4] as id_kontr_perso, sum(f_fakt) as f_fakt, sum(f_zapl) as f_zapl,sum(f_faktw) as f_faktw,sum(f_zaplw) as f_zaplw\r\n                                from ( " + s1 + " ) q1\r\n                                where " + RozrDekl + "\r\n                                group by f_ch[3], f_id[4]\r\n                               )q2\r\n                          where f_fakt<>f_zapl or f_faktw<>f_zaplw\r\n                        ) q3\r\n                   LEFT JOIN kontr_perso    k_p ON k_p.id = q3.id_kontr_perso      AND  k_p.kp::text = q3.zlepr\r\n                   LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n                   LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n             \t\tLEFT JOIN\r\n            \t\t( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica\r\n            \t\t\t\t from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb\r\n            \t\t ON odb.id_kontr=kon.id\r\n                   where uniq_fak\r\n                   order by sort\r\n                  ";
            TKumul = Tabl(45);
            // When saving, counterparties that already have a ks_salda row for the given year and
            // month are skipped; otherwise every group is kept.
            if (zapis)
                s2 = Replace(s2, "uniq_fak", " not exists ( select s.id from ks_salda s where s.id_kontr_perso=q3.id_kontr_perso and (s.rok_kal,s.mc_kal)=(:rok_kal,:mc_kal) ) ");
            else
                s2 = Replace(s2, "uniq_fak", " true ");
            SqlSetCommand(s2);
            RunAlgor("ROZSELECT", 92);
            // Both parameters are always added, even when the uniq_fak text no longer references
            // them.
            SqlAddParameter("rok_kal", rok_zapis);
            SqlAddParameter("mc_kal", mc_zapis);
            SqlOpenQuery();
        }
    }
}
