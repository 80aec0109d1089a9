/*
 * Builds and opens a PostgreSQL query listing accounting documents with their posting lines for a
 * report. The statement is a union of one row per posting line from ks_dekret and one header row
 * per document. Text substitution fills in the source table and user column, both chosen by pn,
 * and an id filter taken from st. Rows are ordered by zero-padded document number, then by a sort
 * key that places each header before its lines.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe {
	public partial class BKR01DRU:ReportBase
	{
		public void A90()
		{
			// Line rows put the amount under debit for opera 1 or 3 and under credit for 2 or 4,
			// otherwise 0. Header rows carry zero amounts, with the T/N cost flag and status in
			// the columns lines use for lporz and opera. Sort key for document 7: header 710000; a
			// line with lporz 3 gives 710003, and a null lporz counts as 1.
			s20 = @"
             select ''::varchar,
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
            	    lpad(velsavik.ndowo::text,5,'0') as nd,
                    null as real_name,
                    case when velsavik.lp_dz is null then '' else velsavik.lp_dz::text end as lp_dz
            from <tab> velsavik
            join ks_dekret dek on velsavik.id=dek.id_<tab>
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where <WHERE>
            union
             select sd.sd,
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
            	    to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text) as d_dowodu,
            	    false,
            	    to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	    coalesce (<osoba>,velsavik.osoba) as osoba,
            	    lpad(velsavik.ndowo::text,5,'0') as nd,
                    real_name,
                    case when velsavik.lp_dz is null then '' else velsavik.lp_dz::text end as lp_dz
            from <tab> velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            left join iksys.users u on u.osoba = coalesce (<osoba>,velsavik.osoba)
            where <WHERE>
            order by nd,sort ";
// Each report code picks the document table and the user column, and an unrecognised code takes
// the KR01 choice. The table name also forms the join column, e.g. dek.id_ks_faz for KR02.
if (pn=="KR01")
                      {
                       tab="ks_velsavik";_osoba="velsavik.osoba_u";
                      }
                    else if (pn=="KR02")
                      {
                       tab="ks_faz";_osoba="velsavik.osoba_dekr";
                      }
                    else if (pn=="KR03")
                      {
                       tab="mg_sprzedaz";_osoba="velsavik.osoba_update";
                      }
                    else
                      {
                       tab="ks_velsavik";_osoba="velsavik.osoba_u";
                      }
                s20=s20.Replace("<tab>",tab);
                s20=s20.Replace("<osoba>",_osoba);
                // st is inserted as-is into the IN list, so it must be a non-empty comma-separated
                // list of ids or the SQL fails.
                s20=s20.Replace("<WHERE>","velsavik.id in (" + st + ")");
                // All three placeholders are replaced before the command is set and the query
                // opened.
                SqlSetCommand(s20);
      SqlOpenQuery();
            }
		}
}
