/*
 * Loads the data for an invoice printout by running SQL through helpers inherited from ReportBase,
 * with the invoice id supplied as the :FAKT_id parameter. A90 reads the seller's company row into
 * TFirma and the invoice header into the TKlient dictionary. A80 opens the item lines for one
 * combination of the correction flag and the outside-VAT flag, taken from var_selekt and poza_vat.
 * A69 loads the printed and non-printed line descriptions into the named sets WTYM_A and WTYM_B.
 * Query text is staged in s0 or s1 before SqlSetCommand, and results pass through numbered query
 * slots.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgFakturaSql
{
public partial class GFAKTURASQL : ReportBase
{
    /// <summary>
    /// Typed as object, so any value stored here must be cast back to its real type when it is
    /// read.
    /// </summary>
    object
        _alg, brutto_j, brutto_w, vat_j, vat_w;

    /// <summary>
    /// Runs two reads in order: first the company row on slot 0, which is read straight into
    /// TFirma, then the invoice header on slot 2, so the two results never share a slot.
    /// </summary>
    public void A90()
    {
        // The column order is the contract for TFirma, because the row is read as a positional
        // array: [0] is nazwa1, [11] is opis_krs (coalesced to an empty string, so never null
        // there) and [12] is prefix_naznip.
        base.SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ", 0);
        base.SqlOpenQuery(0, null);
        // ReadSelect returns a single row as an object, and the explicit cast requires that row to
        // be an object[]; any other runtime type throws an InvalidCastException.
        base.TFirma = (object[])base.ReadSelect(0);

        // mg_faktura_naglowek9 returns untyped records, so the x(...) column definition list must
        // match the function's output columns in order and type; the outer select then picks and
        // renames a subset of them. The p_naznip regex keeps the leading match: one digit, capital
        // letter, comma or space, then any six characters, then a run of digits, commas or spaces.
        // For example, '1234567890 ABC' yields '1234567890 ' and 'PL1234567890' yields the whole
        // string. A non-match gives null, which becomes an empty string; o_naznip is not coalesced
        // and can stay null.
        base.s1 = @"
                   SELECT
                          id, rodzaj, nr_faktury,
                          d_dowodu, d_sprzedazy, term_p, d_vat,
                          coalesce(substring(p_naznip from '^[0-9,A-Z, ]......[0-9, ]*'),''::text) as p_naznip,p_nrkontr,
                          p_nazwa1,
                          p_nazwa2,
                          p_nazwa3,
                          p_adres1,
                          p_adres2,
                          o_nazwa1, o_nazwa2, o_nazwa3, o_adres1, o_adres2,
                          spzap_1, spzap_2,
                          bank_opis, bank_adres, coalesce(rach_ban,'') as rach_ban,
                          nr_naglowka, nr_stopki, id_mg_nadruki,
                          nazwisko, tytul, nr_faktury_kor, d_dowodu_kor, coalesce(rodzaj_kor,'') as rodzaj_kor, netto_brutto, wz,
            			druk_rab, druk_konto, coalesce(konto,'') as konto, i_egzemplarzy, typ, b_dekret_fk, b_dekret,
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
            			logo_wsp_y,logo_wsp_dx,logo_wsp_dy,d_od_do,druk_przelew,b_waluty, oryg_kop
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
        SqlSetCommand(base.s1);
        // The header is opened on slot 2 under the name TKlient and read as a dictionary. The
        // aliases on coalesced columns give each value a stable name, with these defaults: an
        // empty string for text, false for anul and b_sprzedawca2, true for druk_vat, 0 for
        // nr_paragonu, and 'NIE' for the s_ fields and for n_opis.
        base.SqlOpenQuery(2, "TKlient");
        base.TKlient = base.ReadSelectDict(2);
    }

    /// <summary>
    /// Builds the item-line query and leaves its result open on slot 0 for the caller. The inner pp
    /// block sums ilosc_przel per group and keeps the highest position id. When the register's
    /// suma_poz is true, the group key collapses poz.lporz to its sign, so positions with equal
    /// cena2 merge. A negative p.lporz marks a correction line: b_kf becomes false and the quantity
    /// is negated.
    /// </summary>
    public void A80()
    {
        // The indeks column is empty for opera 'U'. Otherwise it prefers the customer-specific
        // index from mg_slino, matched on customer, product and conversion unit (0 when there is
        // no conversion), and falls back to slin.indek. A pkwiu shorter than 2 characters after
        // trimming becomes empty, and d_do falls back to d_od. The sort column is (lporz+10000) as
        // text, which orders like the number while the result has five digits: 7 gives '10007',
        // which sorts before 12 giving '10012'.
        base.s1 = @"
               select id_mg_sprzedaz, id_mg_velsavik_pozycje, poza_vat,  b_kf,             opera,       lporz,
                      kod_kreskowy,   coalesce(indeks,''),nazwa,     coalesce(pkwiu,''), jmiar,       ilosc,
                      cena1,          pr_rabatu,         cena2,     st_vat_n,         st_vat,      opisk,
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
                           group by lp.id_mg_sprzedaz,lp.id_mg_velsavik,lp.lporz,poz.cena2,case when rej.suma_poz=true then case when poz.lporz<0 then -1 else 1 end else poz.lporz end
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
        // When the invoice currency mode is "W", the unit price columns are rewritten to read the
        // foreign-currency prices instead, with null treated as 0. The text replace only works
        // while " cena1," and " cena2," (each preceded by a space) appear in the query exactly as
        // written, and it rewrites every occurrence, so renaming or adding columns whose text
        // contains these strings changes which columns are swapped.
        if (c_zwal == "W")
        {
            // The swapped columns are renamed cena1ww and cena2ww, while their positions in the
            // select list stay the same. Code that reads the row by position sees the currency
            // prices in the same slots, but lookups by the names cena1 or cena2 would find nothing
            // in this mode.
            base.s1 = Replace(base.s1, " cena1,", " coalesce(cena1w,0) as cena1ww,");
            base.s1 = Replace(base.s1, " cena2,", " coalesce(cena2w,0) as cena2ww,");
        }
        SqlSetCommand(base.s1);
        // b_kf and poza_vat filter the outer query, so each call returns only one slice of the
        // invoice. Regular lines and correction lines, inside and outside VAT, need separate calls
        // with var_selekt and poza_vat set first.
        SqlAddParameter("b_kf", base.var_selekt);
        SqlAddParameter("poza_vat", base.poza_vat);
        base.SqlOpenQuery(0, null);
    }

    /// <summary>
    /// Loads the free-text descriptions attached to the invoice positions, splitting them by the
    /// druk flag into two named sets. Unlike A80, the pp block always groups by poz.lporz and
    /// ignores suma_poz, so descriptions are joined to the highest position id of each such group.
    /// </summary>
    public void A69()
    {
        // Filtering on z.druk in the where clause drops every position that has no description
        // row, so the left join to mg_velsavik_pozycje_opis acts here like an inner join. Carriage
        // returns and line feeds in opis are turned into spaces so that each description prints on
        // one line.
        base.s0 = @"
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
        SqlSetCommand(base.s0);
        base.SqlOpenQuery(0, null);
        // Slot 0 is reused by the next query, so this result is loaded into WTYM_A before the
        // second query opens on the same slot.
        base.DTVSqlLoad("WTYM_A", 0, 1);
        // This query is identical to the first except for the filter z.druk=false, which sends the
        // non-printed descriptions to a separate set. Any change to the select list or joins has
        // to be made in both copies to keep WTYM_A and WTYM_B alike in shape.
        base.s0 = @"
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
        // The non-printed descriptions end up in WTYM_B, in the same order as WTYM_A: by position
        // id, then lp_druk (0 when missing), then description id.
        SqlSetCommand(s0);
        SqlOpenQuery(0, null);
        DTVSqlLoad("WTYM_B", 0, 1);
    }
}
}
