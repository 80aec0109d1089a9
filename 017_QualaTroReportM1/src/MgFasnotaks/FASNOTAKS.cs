/*
 * Loads the data an invoice printout needs: the issuing company's details, the invoice header and
 * the invoice lines. A90 runs three queries in turn, each through SqlSetCommand and SqlOpenQuery
 * on index 0, and reads the company row into TFirma and the header into TKlient with ReadSelect.
 * The header query and the lines query both take the invoice id through the :FAKT_id parameter.
 * When c_zwal is "W", the lines query text is rewritten before it runs. The method ends with the
 * lines query open on index 0 and unread.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgFasnotaks
{
public partial class FASNOTAKS:ReportBase{



/// <summary>
/// All three queries share index 0, so each result is read into its field before the next command
/// is set on that index.
/// </summary>
public void A90()
{
  // Reads the company's names, address, tax and registry fields from iksys.v_firma_fak, with a
  // null opis_krs returned as an empty string.
  SqlSetCommand(@" SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,'') FROM iksys.v_firma_fak ");
  SqlOpenQuery(0);
  TFirma = ReadSelect(0);


  // mg.mg_faktura_naglowek9 returns records, so the x(...) list declares every column's name and
  // type and must match what the function returns; only part of those columns is selected.
  // p_naznip is cut to the part matching a fixed pattern. If that part, taken after removing
  // spaces, matches p_nrkontr as a regular expression, 'NR KONTR. ' followed by p_nrkontr is shown
  // instead. Null flags default to false or true and null texts to 'NIE' or ''. miejsce_wystawca
  // is s_miejscowosc with its first seven characters dropped, then trimmed.
  s1 = @"
            SELECT
                        id, rodzaj, nr_faktury,
                        d_dowodu, d_sprzedazy, term_p, d_vat,
                        case when substring(replace(p_naznip,' ','') from '^[0-9,A-Z, ]......[0-9, ]*')~p_nrkontr THEN 'NR KONTR. '||p_nrkontr else substring(p_naznip from '^[0-9,A-Z, ]......[0-9, ]*') end as p_naznip,
            			p_nrkontr,
                        p_nazwa1,
                        p_nazwa2,
                        p_nazwa3,
                        p_adres1,
                        p_adres2,
                        o_nazwa1, o_nazwa2, o_nazwa3, o_adres1, o_adres2,
                        spzap_1, spzap_2,
                        bank_opis, bank_adres, rach_ban,
                        nr_naglowka, nr_stopki, id_mg_nadruki,
                        nazwisko, tytul, nr_faktury_kor, d_dowodu_kor, netto_brutto, wz,
            			druk_rab, druk_konto, konto, i_egzemplarzy, typ, b_dekret_fk, b_dekret,
            			d_duplikatu, b_uslugowa, zlece, zlece_opis, zgodny_nr ,nr_faktury_n,
             			margines_dol, margines_gora, coalesce(b_sprzedawca2,false),
                        s_nazwa1, coalesce(s_nazwa2,'NIE'),
            			coalesce(s_nazwa3,'NIE'), coalesce(s_ulica,'NIE'),
                        coalesce(s_miejscowosc,'NIE'), coalesce(n_opis_k,'NIE'),
            			coalesce(anul,false),
            			rok, mc, rok_kal, mc_kal,
                        bank_w_opis, bank_w_adres, rach_ban_w, coalesce(nr_umowy,'') as nr_umowy, fas_opis, d_umowy,
                        coalesce(druk_vat,true) as druk_vat,
                        coalesce(nr_paragonu,0) as nr_paragonu,
                        o_typ,substring(o_naznip from '^[0-9,A-Z, ]......[0-9, ]*') as o_naznip,
                        zad_tytul,zad_kods,coalesce(telefon,''),coalesce(alg_wydruku,''),coalesce(rejestr,''),
                        sprz_opis, godz_dowodu,ponow_dekret,koperta,druk_prefix,
            			trim(substring(s_miejscowosc::text from 8 )) as miejsce_wystawca,
                        logo_nazwa, logo_wsp_x, logo_wsp_y, logo_wsp_dx, logo_wsp_dy
            from mg.mg_faktura_naglowek9(:FAKT_id)
                    x( id bigint, rodzaj character varying, nr_faktury text, format_nr character varying,d_dowodu text,
                       id_ks_kasa_poz bigint, d_sprzedazy text, term_p text, d_vat text, p_naznip text, p_nrkontr text,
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
            		 logo_wsp_dx text,logo_wsp_dy text,d_od_do boolean,druk_przelew boolean,b_waluty boolean,status_potw character varying
                     )
               ";

  SqlSetCommand(s1);
  SqlOpenQuery(0);
  // The header row for :FAKT_id is kept in TKlient.
  TKlient = ReadSelect(0);

  // The inner pp set groups the invoice's mg_lp_fas rows by lporz and the other grouped ids. It
  // sums ilosc_przel and keeps the highest position id, and that id drives the joins. When a
  // position's own lporz (p.lporz) is negative, b_kf is false and the summed quantity is negated.
  // sort is pp.lporz plus 10000 as text, so lporz 5 and 12 give '10005' and '10012', which sort as
  // the numbers do. Ordering by poza_vat and then b_kf puts false first.
  sp = @"
                  select id_mg_sprzedaz, id_mg_velsavik_pozycje, poza_vat,  b_kf,             opera,       lporz,
                         kod_kreskowy,   coalesce(indeks,''),nazwa,     coalesce(pkwiu,''), jmiar,       ilosc,
                         cena1,          pr_rabatu,         cena2,     st_vat_n,         st_vat,      opisk,
                         coalesce(symbw,'zł'),          id_ks_waluta,      data_kurs, nr_tabeli,        kurs,        cena1w,
                         cena2w,         d_od,              d_do,      nr_rejestracyjny, nazwa_kursu, sort, coalesce(ldekr,'') as ldekr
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
                             (pp.lporz+10000)::text as sort, p.ldekr
                     from (
                           select sum(ilosc_przel) as ilosc,  max(poz.id) as id, lp.lporz
                           from mg_lp_fas       lp
                           join mg_velsavik_pozycje poz on poz.id = lp.id_mg_velsavik_pozycje
                           where lp.id_mg_sprzedaz=:FAKT_id
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.lporz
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
                                limit 1
                              ) so on s.id_kontr_perso = so.id_kontr_perso and p.id_mg_slin = so.id_mg_slin and coalesce(przel.id_mg_jmiar, 0::bigint) = coalesce(so.id_mg_jmiar, 0::bigint)
               ) x
               order by  id_mg_sprzedaz, poza_vat, b_kf, sort
               ";


  // The replacements below change sp, the lines query text.
  if(c_zwal=="W")
  {
    // The match includes the comma, so "cena1w," is left alone, while both the outer "cena1," and
    // the inner "p.cena1," are candidates. The column that stood for cena1 then reads the currency
    // price cena1w under the alias cena1ww.
    sp=Replace(sp,"cena1,","cena1w as cena1ww,");
    // The same rewrite applies to cena2, which becomes the currency price cena2w under the alias
    // cena2ww.
    sp=Replace(sp,"cena2,","cena2w as cena2ww,");
  }

  // Each row also gets a few defaults. indeks is empty for opera 'U'; otherwise it takes the
  // customer's index from the so table, or else slin.indek. The so derived table holds at most one
  // row because of limit 1, so it is used only when that row matches the customer, item and unit.
  // pkwiu shorter than two trimmed characters becomes empty, a null currency symbol becomes 'zł',
  // and d_do falls back to d_od. opisk joins the position's mg_opisk texts in lporz order.
  SqlSetCommand(sp);
  // No ReadSelect follows, so the lines result is still open on index 0 when A90 returns.
  SqlOpenQuery(0);
}



}

}
