/*
 * Builds the posting-order printout for one mg_sprzedaz document. A90 loads the document and its
 * posting lines in a single query. A91 sets the report title and flags and prints the header and
 * the two-row column headings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU : ReportBase
    {
        public void A90()
        {
     // The first branch returns one row per ks_dekret line of the document. The second returns one
     // header row for the document itself. Both branches must keep the same column order: position
     // 7 holds lporz in line rows but a T/N costs flag in the header row, and position 8 holds
     // opera or status. NIP comes from kontr when kp is K, from ka_perso when kp is P or Z, and is
     // otherwise empty. Opera 1 or 3 fills the Wn amount and opera 2 or 4 fills Ma. UNION also
     // drops fully identical rows.
     s20 = @"
             (select  ''::varchar,
            	''::varchar,
            	case when kope.kp='K' then kontr.nip
            	when kope.kp='P' or kope.kp='Z'  then pe.nip
            	  else '' end as nip,
            	dek.nr_dowodu,
            	to_char(dek.term_p,'dd.mm.yyyy'::text) as dat,
            	dek.opis,
            	dek.lporz::varchar,
            	dek.opera::varchar,
            	dek.konto,
            	case when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,
                    case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,
            	(dek.lporz+10000)::varchar as sort,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text) as d_dowodu,
            	dek.poza_bil,
            	null,
            	null as osoba
            from mg_sprzedaz velsavik
            join ks_dekret dek on velsavik.id=dek.id_mg_sprzedaz
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR03.id)
            union
            ( select  sd.sd,
            	velsavik.ndowo::varchar,
            	case when kope.kp='K' then kontr.nip
            	when kope.kp='P' or kope.kp='Z'  then pe.nip
            	 else '' end as nip,
            	velsavik.nr_dowodu,
            	to_char(velsavik.term_p,'dd.mm.yyyy'::text) as dat,
            	velsavik.opis,
            	case when velsavik.koszty=true then 'T' else 'N' end as koszty,
            	velsavik.status::varchar,
                 ''::varchar as konto,
            	0.0::numeric,
            	0.0::numeric,
            	(0+10000)::varchar as sort,
            	''::text as d_dowodu,
            	false,
            	to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	coalesce(velsavik.osoba_update,velsavik.osoba) as osoba
            from mg_sprzedaz velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR03.id)
            order by sort ";
            // The text ordering by sort puts the header ("10000") before a line with lporz 3
            // ("10003"), provided the strings keep equal length.
            SqlSetCommand(s20);
            SqlOpenQuery(0);
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Polecenie księgowania"; 
            raport_selekcja = true;
            // The subtitle is built from the calendar month and year, both cast to int.
            raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
            raport_nazwa_rm2 = ""; 
            RunAlgor("NAGLOWEK0");
                        // This prints the p10 line with pocz_rap and the first two tr entries.
                        DruP(
                "p10", "", pocz_rap, "", "", "", "", "", "", "", "", tr[0], tr[1]);
            DruP("p01", "SD", "ND", "NIP", "Nr dokumentu", "Termin", "Treść", "K", "S", "Data", "Konto", "Kwota", "Kwota");
            // The second heading row completes the captions of p01 column by column, across the
            // same 13 positions.
            DruP("p02",  "", "", "","", "płatności",  "","Lp", "O", "dowodu", "","Wn", "Ma");
        }
    }
}
