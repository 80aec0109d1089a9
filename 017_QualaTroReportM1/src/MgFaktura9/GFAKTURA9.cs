/*
 * Loads the data an invoice printout needs, running SQL through the report base's numbered query
 * slots. A90 reads the issuing company's row into TFirma from slot 0. It then opens the invoice
 * header returned by mg.mg_faktura_naglowek9 for :FAKT_id in slot 2 and reads it into the TKlient
 * dictionary. A80 opens the invoice lines in slot 0, filtered by var_selekt and poza_vat, and
 * switches prices to foreign-currency columns when c_zwal is "W". The header and line queries are
 * both built in the shared s1 field before they go to SqlSetCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
public partial class GFAKTURA9 : ReportBase
{
dynamic brutto_j, brutto_w, margines_left, vat_j, vat_w ;

/// <summary>
/// Fills TFirma and TKlient. The company row is read out of slot 0 right after opening, and A80
/// later reopens slot 0 for the line items.
/// </summary>
public void A90()
{


      // The company view takes no parameters. The unnamed coalesce on opis_krs turns a missing
      // description into an empty string instead of null.
      SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip,telefon FROM iksys.v_firma_fak ");
      SqlOpenQuery(0);
      TFirma = ReadSelect(0);

      // The header comes from a set-returning function, so the x(...) column list must match its
      // output in order and type. The regex substring keeps only a leading tax-number pattern,
      // with '' when nothing matches. A p_adres2 of exactly three spaces is kept as is; any other
      // value gets ", " appended, and a null stays null. Missing s_* seller fields and n_opis_k
      // become 'NIE'.
      s1 = @"
                   SELECT
                          id, rodzaj, coalesce(nr_faktury,'') as nr_faktury,
                          d_dowodu, d_sprzedazy, term_p, d_vat,
                          coalesce(substring(p_naznip from '^[0-9,A-Z, ]......[0-9, ]*'),''::text) as p_naznip,p_nrkontr,
                          p_nazwa1,
                          p_nazwa2,
                          p_nazwa3,
                          p_adres1,
                          case when p_adres2='   ' then p_adres2 else p_adres2||', ' end as p_adres2,
                          o_nazwa1, o_nazwa2, o_nazwa3, o_adres1, o_adres2,
                          spzap_1, spzap_2,
                          bank_opis, bank_adres, coalesce(rach_ban,'') as rach_ban,
                          nr_naglowka, nr_stopki, id_mg_nadruki,
                          nazwisko, tytul, coalesce(nr_faktury_kor,'') as nr_faktury_kor, d_dowodu_kor, coalesce(rodzaj_kor,'') as rodzaj_kor, netto_brutto, wz,
            			druk_rab, druk_konto, konto, i_egzemplarzy, typ, b_dekret_fk, b_dekret,
            			d_duplikatu, b_uslugowa, zlece, zlece_opis, zgodny_nr ,nr_faktury_n,
             			margines_dol, margines_gora, coalesce(b_sprzedawca2,false) as b_sprzedawca2,
                          s_nazwa1, coalesce(s_nazwa2,'NIE') as s_nazwa2,
            			coalesce(s_nazwa3,'NIE') as s_nazwa3, coalesce(s_ulica,'NIE') as s_ulica,
                          coalesce(s_miejscowosc,'NIE') as s_miejscowosc, coalesce(n_opis_k,'NIE') as n_opis,
            			coalesce(anul,false) as anul,
            			rok, mc, rok_kal, mc_kal,
                           bank_w_opis, bank_w_adres, coalesce(rach_ban_w,'') as rach_ban_w, coalesce(nr_umowy,'') as nr_umowy, fas_opis, d_umowy,
                            coalesce(druk_vat,true) as druk_vat,
                           coalesce(nr_paragonu,0) as nr_paragonu,
                           o_typ,substring(o_naznip from '^[0-9,A-Z, ]......[0-9, ]*') as o_naznip,
                           zad_tytul,zad_kods,coalesce(telefon,'') as telefon,coalesce(alg_wydruku,'') as alg_wydruku,coalesce(rejestr,'') as rejestr,
                           sprz_opis, godz_dowodu,ponow_dekret,koperta,druk_prefix,logo_nazwa,logo_wsp_x,
            			logo_wsp_y,logo_wsp_dx,logo_wsp_dy,d_od_do,druk_przelew,b_waluty,oryg_kop,
            			(select case  when typ='/zaliczka/' then 'data otrzymania zapłaty:'
            						when comma_concat_u(d_o.opera)~('U,2|2,U') then 'data wykonania usługi/dostarczenia towaru:'
            						when comma_concat_u(d_o.opera)='U' then coalesce((SELECT wartosc FROM lang_znacznik
            																								where warix='O' and lang=
            			                                                                        		coalesce((select lang from lang_znacznik
                                                                                            		where id=(select id_lang_znacznik from mg_sprzedaz where id=:FAKT_id)),'PLN') and znacznik='d_sprzedazy1') ,'data wykonania usługi:')
            						when comma_concat_u(d_o.opera)='2' then 'data dostarczenia towaru:'
            			end
            			from mg_velsavik d
            			left join mg_dowody d_o on d_o.id=d.id_mg_dowody where id_mg_sprzedaz=:FAKT_id) as rodz_sprz,
                          status_potw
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
            		   logo_wsp_dx text,logo_wsp_dy text,d_od_do boolean,druk_przelew boolean,b_waluty boolean, status_potw character varying
                     )
               ";
      SqlSetCommand(s1);

      // The header is opened under the name "TKlient" in slot 2, so slot 0 still holds nothing
      // needed afterwards.
      SqlOpenQuery(2, "TKlient");
      // The header row is read as a dictionary rather than through ReadSelect, so later code
      // reaches its columns by name.
      TKlient = ReadSelectDict(2);
} // A90()

/// <summary>
/// The inner pp query merges mg_lp_fas rows of the invoice, summing ilosc_przel and keeping
/// max(poz.id) as the representative position. When the register's suma_poz is true, only the sign
/// of poz.lporz enters the grouping. For example, positions 3 and 4 with the same article, net
/// price and lp.lporz then collapse into one row, while each keeps its own row otherwise. Negative
/// lporz marks correction lines: b_kf becomes false and the quantity is negated. sort is
/// lporz+10000 as text, which orders correctly for lporz from 0 to 89999 ("10002" before "10010").
/// </summary>
public void A80()
{      s1 = @"
               select id_mg_sprzedaz, id_mg_velsavik_pozycje, poza_vat,  b_kf,             opera,       lporz,
                      kod_kreskowy,   coalesce(indeks,''),nazwa,     coalesce(pkwiu,''), jmiar,       ilosc,
                      cena1,          coalesce(pr_rabatu,0) as pr_rabatu,   cena2,     st_vat_n,         st_vat,      opisk,
                      symbw,          id_ks_waluta,      data_kurs, nr_tabeli,        kurs,        coalesce(cena1w,0) as cena1w,
                      coalesce(cena2w,0) as cena2w,         to_char(d_od,'DD.mm.YYYY'),   	to_char(d_do,'DD.mm.YYYY'),   nr_rejestracyjny, nazwa_kursu, sort,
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
                             wal.symbw, d.id_ks_waluta, d.data_kurs, d.nr_tabeli, coalesce(d.kurs,0.0) as kurs, p.cena1w, p.cena2w,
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
                           group by lp.id_mg_sprzedaz,lp.lporz,poz.id_mg_slin,poz.cena2,case when coalesce(rej.suma_poz,false)=true then case when poz.lporz<0 then -1 else 1 end else poz.lporz end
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
      // String.Replace changes every match. Only the outer select list has " cena1," and " cena2,"
      // with a leading space, since the inner ones are written "p.cena1," and "poz.cena2,". The
      // result keeps the same column positions and fills them with foreign-currency prices, with 0
      // for null.
      if( c_zwal=="W") {
        s1 = s1.Replace(" cena1,", "coalesce(cena1w,0) as cena1ww,");
        s1 = s1.Replace(" cena2,", "coalesce(cena2w,0) as cena2ww,");
      }

      SqlSetCommand(s1);
      // var_selekt picks the regular lines (true) or the correction lines with negative lporz
      // (false).
      SqlAddParameter("b_kf", var_selekt);
      // poza_vat selects lines that are outside VAT or inside it. Each call therefore returns one
      // of the four b_kf/poza_vat groups.
      SqlAddParameter("poza_vat", poza_vat);
      // Opening slot 0 here replaces the company query A90 ran in the same slot.
      SqlOpenQuery(0);

} // A80()

} // class
} // namespace
