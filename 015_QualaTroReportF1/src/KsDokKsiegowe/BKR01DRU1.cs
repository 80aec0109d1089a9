/*
 * Builds and prints a posting order for one or more ledger documents. A00 resets the running
 * state, calls A90 to build and open the SQL query, then hands the report to Header and SqlSorti.
 * A91 sets the page title and prints two caption rows whose columns follow the query's column
 * order.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
    using System.Linq;
    using QualaTro.Algor;

    public partial class BKR01DRU1: ReportBase
    {

        public void A90()
        {
            st = GridSelRow();
            s20 =  @"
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
            	lpad((velsavik.ndowo*100000+coalesce(dek.lporz,1)+10000)::varchar,20,'0') as sort,
            	to_char(dek.d_dowodu,'dd.mm.yyyy'::text) as d_dowodu,
            	dek.poza_bil,
            	null,
            	null as osoba,
            	lpad(velsavik.ndowo::text,5,'0'),
                case when velsavik.lp_dz is null then '' else velsavik.lp_dz::text end as lp_dz                 
            from ks_velsavik velsavik
            join ks_dekret dek on velsavik.id=dek.id_ks_velsavik
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR01.id)
            union
            ( select  sd.sd,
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
            	lpad((velsavik.ndowo*100000+10000)::varchar,20,'0') as sort,
            	''::text as d_dowodu,
            	false,
            	to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	coalesce (velsavik.osoba_u,velsavik.osoba) as osoba,
            	lpad(velsavik.ndowo::text,5,'0'),
                case when velsavik.lp_dz is null then '' else velsavik.lp_dz::text end as lp_dz
            from ks_velsavik velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR01.id
            )
            order by sort ";
			 // With no grid selection the query keeps the :KR01.id parameter and prints the
			 // current document; otherwise every selected id replaces both WHERE clauses, so both
			 // halves of the union must keep the exact text "velsavik.id=:KR01.id".
			 if  (!IsEmpty(st)) {
			 s20 =  Replace(s20, "velsavik.id=:KR01.id","velsavik.id in (" + st + ")");
			 }
			 // The command text is set first and only then opened as query 0.
			 SqlSetCommand( s20);
			 SqlOpenQuery(0, null);
        }

        public void A91()
        {
            nr = NumerStrony();
            raport_strona= true;
            raport_move= true;
            raport_nazwa = "Polecenie księgowania";
            raport_selekcja =  true;
            // The subtitle comes from the calendar month and year, not from the dates of the
            // printed documents.
            raport_nazwa_rm1 = MiesiacRok((int)mcKal,(int)rokKal);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // The two DruP rows stack into two-line captions, so each p02 entry continues the p01
            // entry in the same position, for example Termin over płatności and Kwota over Wn and
            // Ma.
            DruP("p01","SD","ND","NIP","Nr dokumentu","Termin","Treść","K","S","Data","Konto","Kwota","Kwota");
            DruP("p02","","","","","płatności","","Lp","O","dowodu","","Wn","Ma");
        }


        public void A00()
        {
            PartAdd( true);
            // Running values are reset on every run: d_old starts at "---" and the four
            // two-element tables at zero, so nothing carries over from an earlier print.
            d_old = "---";
            il_s  = 1;
            d_ks = "";
            sum = 0;
            pocz_rap = "Poczatek wydruku";
            kon_rap = "";
            ts = Tabl(0.0m,0.0m);
            tr = Tabl(0.0m,0.0m);
            tobr = Tabl(0.0m,0.0m);
            tobrp = Tabl(0.0m,0.0m);
            raport ="BKR01DRU1";
			// The query is built and opened here, before Header and the sorted output are set up.
			A90();
            Header(raport, 91 );
            TOrder = Tabl(16);
            TKumul = Tabl(5);
            SqlSorti("t",TOrder,TKumul);
        }
    }
}
