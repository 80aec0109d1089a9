/*
 * Loads the header data for one travel-expense record, identified by T[0], from delegacje joined
 * with currency, person and project tables, and stores that row in T1. It then prepares a
 * settlement query in s2 and runs the cost-item query in s_p for the same id, with each query
 * following the set-command, bind, open order.
 */
namespace QualaTro.Report.H1.Delegacje
{
    #region Using directives
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Algor;
    #endregion Using directives

    public partial class BHR20CSDRU1 : QualaTro.Algor.ReportBase
    {
        public void A90()
        {
    	        // Null advances become 0, and dates are formatted dd.MM.yyyy. The foreign advance
    	        // is converted by kadry.delegacje_waluta and rounded to 2 places. The project
    	        // number joins rok_kal/rejestr/nr_projekt.nr_projekt2, and it is null when any
    	        // part is null.
    	        this.s1 = @"
            			SELECT
    	    		rok,
    	    		numer,
    	    		to_char(data_delegacji,'dd.MM.yyyy'),
    	    		nazwisko,
    	    		imie,
    	    		stanowisko,
    	    		miejsce_podrozy,
    	    		cel_podrozy,
    	    		wyjazd_data_plan,
    	    		przyjazd_data_plan,
    	    		coalesce(zaliczka_pln,0),
    	    		coalesce(zaliczka_wal,0),
    	    		symbw	,
    	    		to_char(data_rozliczenia,'dd.MM.yyyy'),
    	    		'kurs: '||d.kurs,
    	    		round(kadry.delegacje_waluta(zaliczka_wal::numeric,d.id_ks_waluta::bigint,d.kurs::numeric,0::bigint,0::numeric),2),
    	    		zam.rok_kal ||'/'||rej.rejestr||'/'||nr_projekt||'.'||nr_projekt2
    	    	FROM delegacje d
				left join ks_waluta w on d.id_ks_waluta=w.id
	    		LEFT JOIN ka_perso p ON d.id_ka_perso= p.id
	    		LEFT JOIN produkcja.projekt zam on zam.id=d.id_projekt
	    		left join produkcja.projekt_rejestr rej on rej.id=zam.id_projekt_rejestr
	    	where d.id=:_id
	    	";
    		 this.SqlSetCommand(s1);
    		 this.SqlAddParameter("_id",this.T [0]);
    		 this.SqlOpenQuery();
    		 // The single header row is cast to object[], so a result of any other type throws
    		 // InvalidCastException.
    		 this.T1 = (object[])ReadSelect();
                 
                // A missing country shows as POLSKA and a missing currency as PLN. The rate gets a
                // "kurs: " prefix only when a currency is joined.
                this.s2 = @"
        		SELECT coalesce(k.nazwa,'POLSKA'),
        		coalesce(p.wartosc,0),
        		coalesce(w.symbw,'PLN'),
        		case when w.symbw is not null then 'kurs: '||kurs else kurs::text end,
        		coalesce(p.wartosc_pln,0)
         		FROM delegacje_roz  p
        		left join ks_waluta w on p.id_ks_waluta=w.id
        		left join delegacje_kraj k on k.id=p.id_delegacje_kraj
        		WHERE id_delegacje=:_id ORDER BY id_delegacje_kraj,p.id
        			";
                 // The first column left-pads the country name with '0' to 100 characters, so
                 // NIEMCY becomes 94 zeros followed by NIEMCY. Sorting puts POLSKA first, then the
                 // other countries alphabetically, then currency, then id.
                 this.s_p = @"
        		select   	lpad(coalesce(k.nazwa,'POLSKA'),100,'0'),
        				coalesce(k.nazwa,'POLSKA'),c.nazwa,
        				coalesce(p.wartosc,0)
        				,coalesce(w.symbw,'PLN'),
        				p.opis
          		from  delegacje_poz p
          		left join delegacje_kraj k on k.id=p.id_delegacje_kraj
          		left join delegacje_combo c on c.id=p.id_delegacje_combo
         		 left join ks_waluta w on p.id_ks_waluta=w.id
          		where  id_delegacje=:_id
         		 order by  case when coalesce(k.nazwa,'POLSKA')='POLSKA' then 0 else 1 end,coalesce(k.nazwa,'POLSKA'),coalesce(w.symbw,'PLN'), p.id
        	";
                 this.SqlSetCommand(s_p);
                 this.SqlAddParameter("_id",this.T [0]);
                 this.SqlOpenQuery();
              
        }
    }

}
