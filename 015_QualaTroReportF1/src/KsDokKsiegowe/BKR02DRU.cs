/*
 * Prints a "Polecenie księgowania" report for one ks_faz document. A90 opens a query that returns
 * one header row for the document followed by its ks_dekret lines. A91 sets the report flags and
 * titles, runs NAGLOWEK0 and prints the page heading, then a two-line column caption.
 */
using System.Drawing.Printing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
            // Both halves of the union share one column layout, so the header row reuses the
            // line-number and operation slots for the koszty flag ('T'/'N') and the status. UNION
            // removes duplicates, so identical posting lines appear once.
            s20 =
           @"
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
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)  as d_dowodu,
            	dek.poza_bil,
            	null,
            	null as osoba
            from ks_faz velsavik
            join ks_dekret dek on velsavik.id=dek.id_ks_faz
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR02.id)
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
            	''::text as d_ksieg,
            	false,
            	to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	coalesce(velsavik.osoba_dekr,velsavik.osoba) as osoba
            from ks_faz velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR02.id)
            order by sort ";
            SqlSetCommand(s20);
            SqlOpenQuery();
        }

        
        public void A91()
        { 
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Polecenie księgowania";
            raport_selekcja = true;
            // The subtitle is built from the calendar month and year.
            raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0",0);

            DruP("p10",
                "",
                "",
                "",
                pocz_rap,
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                tr[0],tr[1]

            );

            // Each entry in this caption row sits above the matching entry of the p02 row, so
            // "Kwota" over "Wn" and "Ma" labels the two amount columns.
            DruP(new[] { "p01","SD" , "ND" , "NIP" ,"Nr dokumentu" , "Termin" , "Treść" , "K" , "S" , "Data" , "Konto" , "Kwota" , "Kwota" });

            DruP(new[] { "p02", "" , "" , "" ,""  , "płatności" , "" , "Lp" , "O" , "dowodu" , ""  , "Wn" , "Ma" });

        }
	}
}
