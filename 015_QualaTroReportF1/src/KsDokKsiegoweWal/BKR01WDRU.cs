/*
 * Builds and runs a PostgreSQL listing of selected accounting documents, giving one header row per
 * document followed by its ledger entry rows. A90 fills the s20 template's <tab>, <osoba> and
 * <WHERE> placeholders from pn and st, then passes the text to SqlSetCommand before SqlOpenQuery
 * opens it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKsiegoweWal {
  public partial class BKR01WDRU : ReportBase{
      public void A90()
        {
            // The first branch yields one row per ks_dekret entry: opera 1 or 3 puts the amount in
            // the debit columns and 2 or 4 in the credit columns, with 0 on the other side. The
            // second branch yields the document header with blank or zero entry columns, so both
            // branches keep the same column count and types that UNION requires. UNION also drops
            // rows that are exact duplicates. The sort key puts the header ahead of its entries:
            // for ndowo 7 the header gets 700000+10000=710000 and entry lporz 3 gets 710003. A
            // null lporz counts as 1, giving 710001.
            this.s20 =  @"
             (select ''::varchar,
            	     ''::varchar,
            	     case when kope.kp='K' then kontr.nip
            		 when kope.kp='P' or kope.kp='Z' then pe.nip
            	     else '' end as nip,
            	     dek.nr_dowodu,
            	     to_char(dek.term_p,'dd.mm.yyyy'::text) as dat,
            	     dek.opis,
            	     dek.lporz::varchar,
            	     dek.opera::varchar,
            	     dek.konto,
            	     case when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,
                     case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,
            	     (velsavik.ndowo*100000.+coalesce(dek.lporz,1)+10000)::varchar as sort,
            	     to_char(dek.d_dowodu,'dd.mm.yyyy'::text) as d_dowodu,
            	     dek.poza_bil,
            	     null,
            	     null as osoba,
                     case when dek.opera in (1,3) then dek.kwotaw else 0 end as kwota_wnw,
                     case when dek.opera in (2,4) then dek.kwotaw else 0 end as kwota_maw,
                     dek.id_ks_waluta,
                     wal.symbw,
                     dek.nr_tabeli::varchar,
                     to_char(dek.data_kurs,'dd.mm.yyyy'::text) as data_kursu,
                     dek.kurs::varchar,
            	     lpad(velsavik.ndowo::text,5,'0') as nd,
                     null as real_name
            from <tab> velsavik
            join ks_dekret dek on velsavik.id=dek.id_<tab>
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            left join ks_waluta wal on wal.id=dek.id_ks_waluta
            where <WHERE>
            )
            union
            ( select sd.sd,
            	     velsavik.ndowo::varchar,
            	     case when kope.kp='K' then kontr.nip
            		 when kope.kp='P' or kope.kp='Z' then pe.nip
            	     else '' end as nip,
            	     velsavik.nr_dowodu,
            	     to_char(velsavik.term_p,'dd.mm.yyyy'::text) as dat,
            	     velsavik.opis,
            	     case when velsavik.koszty=true then 'T' else 'N' end as koszty,
            	     velsavik.status::varchar,
                     ''::varchar as konto,
            	     0.0::numeric,
            	     0.0::numeric,
            	     (velsavik.ndowo*100000.+10000)::varchar as sort,
            	     to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)  as d_dowodu,
            	     false,
            	     to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	     coalesce (<osoba>,velsavik.osoba) as osoba,
                     0::numeric as kwota_wnw,
                     0::numeric as kwota_maw,
                     0::bigint as id_ks_waluta,
                     ''::text as symbw,
                     ''::varchar as nr_tabeli,
                     ''::text as data_kursu,
                     ''::varchar as kurs,
            	     lpad(velsavik.ndowo::text,5,'0') as nd,
                     real_name
            from <tab> velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            left join iksys.users u on u.osoba = coalesce (<osoba>,velsavik.osoba)
            where <WHERE>
            )
            order by nd,sort ";
            // pn picks the source table and the column that names the header user. Any value other
            // than KR01, KR02 or KR03 falls back to the KR01 settings.
            if (pn=="KR01")
            {
                tab="ks_velsavik";
                _osoba="velsavik.osoba_u";
            }
            else if (pn=="KR02")
            {
                tab="ks_faz";
                _osoba="velsavik.osoba_dekr";
            }
            else if (pn=="KR03")
            {
                tab="mg_sprzedaz";
                _osoba="velsavik.osoba_update";
            }
            else
            {
                tab="ks_velsavik";
                _osoba="velsavik.osoba_u";
            }
            // The header user is the report-specific column, or velsavik.osoba when that is null. The
            // same expression joins to iksys.users to fetch real_name.
            s20=s20.Replace("<tab>", tab);
            // <osoba> appears twice in the header branch: once in the output column and once in
            // the users join. Both receive the same column.
            s20=s20.Replace("<osoba>", _osoba );
            // st is spliced in as is, so it must already be a comma-separated id list. An empty st
            // produces "in ()", which PostgreSQL rejects. The same filter is applied in both
            // branches.
            s20=s20.Replace("<WHERE>","velsavik.id in (" + st + ")");
            // The command has to be set before the query is opened, because SqlOpenQuery runs
            // whatever command is current.
            SqlSetCommand(s20);
        SqlOpenQuery(0,null);
    }
  }
}
