/*
 * Builds the SQL for an invoice printout and loads the results into report tables. A90 reads the
 * company data and the invoice header into the TFirma and TKlient arrays. A80 opens the line items
 * for one combination of the var_selekt and poza_vat flags, switching to currency prices when
 * c_zwal is "W". A69 loads position descriptions into two tables: WTYM_A for rows marked for
 * printing and WTYM_B for the rest. Query slot 0 is reused, so each result must be read before the
 * next command opens that slot.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaStrF
{
    public partial class GFAKTURA2F : ReportBase
    {
        private object brutto_j;
        private object brutto_w;
        private object vat_j;
        private object vat_w;

        public void A90()
        {
            // Pulls the company's details from the v_firma_fak view. A null opis_krs comes back as
            // an empty string.
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip " +
                          "FROM iksys.v_firma_fak ");
            SqlOpenQuery(0);   
            // Reads the company row from slot 0 before the header query is prepared, since slot 0
            // is reused later.
            TFirma = (object[]) ReadSelect(0);
            
            // mg_faktura_naglowek9 returns records without declared columns, so PostgreSQL needs
            // the column list after the alias x. That list must match the function's output in
            // order and type. It declares more columns than the outer select uses, such as
            // format_nr and oryg_kop. Both tax-ID columns keep only what the pattern matches from
            // the start: one digit, letter, comma or space, then six characters of any kind, then
            // a run of digits, commas or spaces. Several optional text fields fall back to 'NIE'
            // and several flags fall back to false or true.
            s1 =
                              @"
                   SELECT
                          id, rodzaj, nr_faktury,
                          d_dowodu, d_sprzedazy, term_p, d_vat,
                          substring(p_naznip from '^[0-9,A-Z, ]......[0-9, ]*') as p_naznip,p_nrkontr,
                          p_nazwa1,
                          p_nazwa2,
                          p_nazwa3,
                          p_adres1,
                          p_adres2,
                          o_nazwa1, o_nazwa2, o_nazwa3, o_adres1, o_adres2,
                          spzap_1, spzap_2,
                          bank_opis, bank_adres, rach_ban,
                          nr_naglowka, nr_stopki, id_mg_nadruki,
                          nazwisko, tytul, nr_faktury_kor, d_dowodu_kor, rodzaj_kor, netto_brutto, wz,
            			druk_rab, druk_konto, konto, i_egzemplarzy, typ, b_dekret_fk, b_dekret,
            			d_duplikatu, b_uslugowa, zlece, zlece_opis, zgodny_nr ,nr_faktury_n,
             			margines_dol, margines_gora, coalesce(b_sprzedawca2,false) as b_sprzedawca2,
                          s_nazwa1, coalesce(s_nazwa2,'NIE') as s_nazwa2,
            			coalesce(s_nazwa3,'NIE') as s_nazwa3, coalesce(s_ulica,'NIE') as s_ulica,
                          coalesce(s_miejscowosc,'NIE') as s_miejscowosc, coalesce(n_opis_k,'NIE') as n_opis,
            			coalesce(anul,false) as anul,
            			rok, mc, rok_kal, mc_kal,
                           bank_w_opis, bank_w_adres, rach_ban_w, coalesce(nr_umowy,'') as nr_umowy, fas_opis, d_umowy,
                            coalesce(druk_vat,true) as druk_vat,
                           coalesce(nr_paragonu,0) as nr_paragonu,
                           o_typ,substring(o_naznip from '^[0-9,A-Z, ]......[0-9, ]*') as o_naznip,
                           zad_tytul,zad_kods,coalesce(telefon,'') as telefon,coalesce(alg_wydruku,'') as alg_wydruku,coalesce(rejestr,'') as rejestr,
                           sprz_opis, godz_dowodu,ponow_dekret,koperta,druk_prefix,logo_nazwa,logo_wsp_x,
            			logo_wsp_y,logo_wsp_dx,logo_wsp_dy
            from mg.mg_faktura_naglowek9(:FAKT_id)
                    x( id bigint, rodzaj character varying,   nr_faktury text, format_nr character varying,
                       d_dowodu text, id_ks_kasa_poz bigint, d_sprzedazy text, term_p text, d_vat text, p_naznip text, p_nrkontr text,
                       p_nazwa1 character varying, p_nazwa2 text, p_nazwa3 text, p_adres1 text, p_adres2 text, n_opis_k character varying, o_nazwa1 character varying, o_nazwa2 character varying, o_nazwa3 character varying, o_adres1 character varying, o_adres2 character varying,
                       spzap_1 character varying, spzap_2 character varying, bank_opis text, bank_adres text, rach_ban text, bank_w_opis text, bank_w_adres text, rach_ban_w text,
                       nr_naglowka character varying, nr_stopki character varying, id_mg_nadruki bigint, nazwisko text, netto_brutto character varying, nr_faktury_kor text, d_dowodu_kor text,rodzaj_kor text, i_egzemplarzy integer,
                       wz text, tytul text, oryg_kop boolean, druk_rab boolean, druk_konto boolean, konto character varying, typ text, b_dekret_fk boolean, b_dekret boolean,
                       d_duplikatu text, b_uslugowa text, zlece character varying, zlece_opis character varying, zgodny_nr text, nr_faktury_n integer, margines_dol integer, margines_gora integer,
                       b_sprzedawca2 boolean, s_nazwa1 character varying, s_nazwa2 character varying, s_nazwa3 character varying, s_ulica character varying, s_miejscowosc character varying, anul boolean, rok smallint, mc smallint,
                       rok_kal smallint, mc_kal smallint, nr_umowy character varying, fas_opis text, d_umowy text, druk_vat boolean, nr_paragonu bigint, o_typ character varying, o_naznip text,
                       zad_tytul character varying, zad_kods character varying, fas_count smallint, telefon character varying, px_nrfak character varying,
                       alg_wydruku character varying, rejestr character varying,
                       nr_faktury_korek integer, rok_kal_korek smallint, mc_kal_korek smallint, id_mg_sprzedaz_korek bigint,sprz_opis character varying, godz_dowodu text, ponow_dekret boolean, koperta character varying,
            		 druk_prefix boolean,logo_nazwa text,logo_wsp_x text,logo_wsp_y text,
            		 logo_wsp_dx text,logo_wsp_dy text
                     )
               ";
            SqlSetCommand(s1);   
            
            // The header goes to slot 2, so the company result already read from slot 0 is not
            // disturbed.
            SqlOpenQuery(2, "TKlient");
            TKlient = (object[]) ReadSelect(2);
            
        }


 /// <summary>
 /// Opens the line items of invoice :FAKT_id into slot 0. Only one b_kf and poza_vat combination
 /// comes back per call, so getting every line means calling again with other flag values.
 /// </summary>
 public void A80()
        {
            s1 = @"
               select id_mg_sprzedaz, id_mg_velsavik_pozycje, poza_vat,  b_kf,             opera,       lporz,
                      kod_kreskowy,   coalesce(indeks,''),nazwa,     coalesce(pkwiu,''), jmiar,       ilosc,
                      cena1,          pr_rabatu,         cena2,     st_vat_n,         st_vat,      opisk,
                      symbw,          id_ks_waluta,      data_kurs, nr_tabeli,        kurs,        cena1w,
                      cena2w,         d_od,              d_do,      nr_rejestracyjny, nazwa_kursu, sort,
                      nr_seryjny
               from (
                      select s.id as id_mg_sprzedaz,
                             p.id as id_mg_velsavik_pozycje,
                             coalesce(p.poza_vat,false) as poza_vat,
                             case  when p.lporz < 0 then false else true end as b_kf,
                             p.opera,
                             abs(pp.lporz) as lporz,
                             p.kod_kreskowy,
                             case when p.opera='U' then '' else coalesce(so.indeks, slin.indek) end AS indeks,
                             coalesce(p.nazwa, p.nazwa2 ) as nazwa,
                             case when length(trim(coalesce(p.pkwiu,'')))<2 then '' else coalesce(p.pkwiu,'') end as pkwiu,
                             coalesce(przel_jm.jmiar,jmiar.jmiar) as jmiar,
                             case  when p.lporz < 0 then - pp.ilosc else pp.ilosc end as ilosc,
                             p.cena1,
                             p.pr_rabatu,
                             p.cena2,
                             vat.st_vat_n,
                             vat.st_vat,
                             ( select space_concat1(opisk) from ( select opisk from mg_opisk where id_mg_velsavik_pozycje=pp.id order by lporz ) x ) as opisk,
                             wal.symbw, d.id_ks_waluta, d.data_kurs, d.nr_tabeli, d.kurs, p.cena1w, p.cena2w,
                             p.d_od,
                             coalesce(p.d_do,p.d_od) as d_do,
                             p.nr_rejestracyjny,
                             coalesce(wal.opis,'')||'  '||coalesce(wak.nazwa_kursu,'') as nazwa_kursu,
                             (pp.lporz+10000)::text as sort,
                             coalesce(p.nr_seryjny,'') as nr_seryjny
                     from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           left join mg_velsavik         d      on d.id=poz.id_mg_velsavik
                           left join mg_sprzedaz    s      on s.id=d.id_mg_sprzedaz
                           left join mg_rejestry  rej      on rej.id=s.id_mg_rejestry
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,case when rej.suma_poz=true then case when poz.lporz<0 then -1 else 1 end else poz.lporz end
                          ) pp
                    left join mg_velsavik_pozycje p      on p.id=pp.id
                    left join mg_velsavik         d      on d.id=p.id_mg_velsavik
                    left join mg_sprzedaz    s      on s.id=d.id_mg_sprzedaz
                    join sl_vat            vat      on vat.id=p.id_sl_vat
                    join mg_slin          slin      on slin.id = p.id_mg_slin
                    join mg_jmiar        jmiar      on jmiar.id = p.id_mg_jmiar
                    left join ks_waluta    wal      on wal.id = d.id_ks_waluta
                    left join ks_waluta_kurs wak    on wak.id_ks_waluta=wal.id and wak.data_kurs=d.data_kurs and wak.nr_tabeli=d.nr_tabeli
                    left join mg_przeliczniki przel on przel.id=p.id_mg_przeliczniki
                    left join mg_jmiar     przel_jm on przel_jm.id=przel.id_mg_jmiar
                    left join ( select mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
                                from mg_slino
                                group by mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
                              ) so on s.id_kontr_perso = so.id_kontr_perso and p.id_mg_slin = so.id_mg_slin and coalesce(przel.id_mg_jmiar, 0::bigint) = coalesce(so.id_mg_jmiar, 0::bigint)
                ) x
               where b_kf=:b_kf and poza_vat=:poza_vat
               order by  id_mg_sprzedaz, poza_vat, b_kf, sort
              ";
            
            // In currency mode the text of the query is changed: the column that held cena1 now
            // carries cena1w under the name cena1ww. The same happens to cena2 with cena2w.
            // Because the column keeps its position in the select list, readers that go by
            // position receive the foreign-currency price.
            if (c_zwal == "W")
            {
                s1 = Replace(s1, "cena1,", "cena1w as cena1ww,");
                s1 = Replace(s1, "cena2,", "cena2w as cena2ww,");
            }

            SqlSetCommand(s1);
            // var_selekt chooses between lines with non-negative lporz (true) and lines with
            // negative lporz (false). This works because b_kf is computed from the sign of
            // p.lporz.
            SqlAddParameter("b_kf", var_selekt); 
            SqlAddParameter("poza_vat", poza_vat); 
            SqlOpenQuery(0);
        }

        /// <summary>
        /// Loads the descriptions of the invoice's positions twice with the same query, split by
        /// the druk flag. Rows come ordered by position, then lp_druk with null treated as 0, then
        /// id.
        /// </summary>
        public void A69()
        {
           
            
            // The filter on z.druk drops positions that have no description row, so the left join
            // to mg_velsavik_pozycje_opis behaves like an inner join here. Carriage returns and
            // line feeds in opis are turned into spaces so the text stays on one line. A null
            // opis1 to opis8 becomes an empty string. Unlike A80, the grouping always separates
            // rows by poz.lporz.
            s0 =
                           @"
                    select z.id_mg_velsavik_pozycje,z.id,coalesce(z.lp_druk,0) as lp_druk,coalesce(replace(replace(z.opis,chr(13),' '),chr(10),' '),'') as opis,
            			coalesce(z.opis1,'') as opis1,
            			coalesce(z.opis2,'') as opis2,
            			coalesce(z.opis3,'') as opis3,
            			coalesce(z.opis4,'') as opis4,
            			coalesce(z.opis5,'') as opis5,
            			coalesce(z.opis6,'') as opis6,
            			coalesce(z.opis7,'') as opis7,
            			coalesce(z.opis8,'') as opis8
                    from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.lporz
                          ) pp
                    left join mg_velsavik_pozycje		p      on p.id=pp.id
                    left join mg_velsavik         		d      on d.id=p.id_mg_velsavik
                    left join mg_sprzedaz    		s      on s.id=d.id_mg_sprzedaz
                    left join mg_velsavik_pozycje_opis z      on z.id_mg_velsavik_pozycje=p.id
                    where z.druk=true
                    order by z.id_mg_velsavik_pozycje,lp_druk,z.id
               ";
            SqlSetCommand(s0);
            SqlOpenQuery(0); 
            // The first result must be copied into WTYM_A before the second command reuses slot 0.
            DTVSqlLoad("WTYM_A", 0, 1); 
            
            // This is the same query as the one above, except that it keeps only rows with druk
            // false, which then go into WTYM_B.
            s0 =
                           @"
                    select z.id_mg_velsavik_pozycje,z.id,coalesce(z.lp_druk,0) as lp_druk,coalesce(replace(replace(z.opis,chr(13),' '),chr(10),' '),'') as opis,
            			coalesce(z.opis1,'') as opis1,
            			coalesce(z.opis2,'') as opis2,
            			coalesce(z.opis3,'') as opis3,
            			coalesce(z.opis4,'') as opis4,
            			coalesce(z.opis5,'') as opis5,
            			coalesce(z.opis6,'') as opis6,
            			coalesce(z.opis7,'') as opis7,
            			coalesce(z.opis8,'') as opis8
                    from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.lporz
                          ) pp
                    left join mg_velsavik_pozycje		p      on p.id=pp.id
                    left join mg_velsavik         		d      on d.id=p.id_mg_velsavik
                    left join mg_sprzedaz    		s      on s.id=d.id_mg_sprzedaz
                    left join mg_velsavik_pozycje_opis z      on z.id_mg_velsavik_pozycje=p.id
                    where z.druk=false
                    order by z.id_mg_velsavik_pozycje,lp_druk,z.id
               ";
            SqlSetCommand(s0);
            SqlOpenQuery(0); 
            DTVSqlLoad("WTYM_B", 0, 1); 
        }  
    }
}
