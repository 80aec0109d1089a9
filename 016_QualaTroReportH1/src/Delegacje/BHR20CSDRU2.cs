/*
 * Loads the header data for one record of the delegacje table and prepares three further SQL texts
 * for the report. A90 runs the header query at once, with the key from T[0], and stores the single
 * row in T1. The SQL texts in s2, s_p and s_z are only assigned here, so whatever runs them has to
 * call A90 first and bind the parameter each one expects.
 */
namespace QualaTro.Report.H1.Delegacje {
	using System.Linq;
	using System.Drawing.Printing;
	using QualaTro.Algor;

	using System.Runtime.CompilerServices;
	using Microsoft.CSharp.RuntimeBinder;
	public partial class BHR20CSDRU2: ReportBase {
		/// <summary>
		/// Runs the header query and leaves the other three query texts in their fields.
		/// </summary>
		public void A90() {
			// The left joins keep the row even when the currency, country, person or project is
			// missing. A missing time gives a date followed by a trailing space, and a missing
			// country reads 'POLSKA'.
			this.s1=
			@"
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
            			to_char(data_rozliczenia::date,'dd.MM.yyyy'),
            			'kurs: '||d.kurs,
            			round(kadry.delegacje_waluta(zaliczka_wal::numeric,d.id_ks_waluta::bigint,d.kurs::numeric,0::bigint,0::numeric),2),
            			zam.rok_kal ||'/'||rej.rejestr||'/'||nr_projekt||'.'||nr_projekt2,
            			wyjazd_data||' '||coalesce(to_char(wyjazd_czas,'HH24:MI')::text,'') as d1,
            			przyjazd_data||' '||coalesce(to_char(przyjazd_czas,'HH24:MI'),'') as d2,
            			wyjazd_granica_data||' '||coalesce(to_char(wyjazd_granica_czas,'HH24:MI'),'') as z1,
            			przyjazd_granica_data||' '||coalesce(to_char(przyjazd_granica_czas,'HH24:MI'),'') as z2,
            			'Czas trwania: Dni: '||coalesce(kraj_d,0)||', godzin: '||coalesce(kraj_g,0)||', minut: '||coalesce(kraj_m,0),
            			'Czas trwania: Dni: '||coalesce(zagranica_d,0)||', godzin: '||coalesce(zagranica_g,0)||', minut: '||coalesce(zagranica_m,0),
             			coalesce(k.nazwa,'POLSKA')
            		FROM delegacje d
            		left join ks_waluta w on d.id_ks_waluta=w.id
            		left join delegacje_kraj k on k.id=d.id_delegacje_kraj
            		LEFT JOIN ka_perso p ON d.id_ka_perso= p.id
            		LEFT JOIN produkcja.projekt zam on zam.id=d.id_projekt
            		left join produkcja.projekt_rejestr rej on rej.id=zam.id_projekt_rejestr
            		where d.id=:_id
            	";
			// The command must be set before the parameter is added and the query opened.
			SqlSetCommand(this.s1);
			SqlAddParameter("_id",this.T[0]);
			// The cast gives null when ReadSelect returns null. It throws InvalidCastException
			// when the result is any other type.
			SqlOpenQuery();this.T1=((object[]) ReadSelect());
			// Rows with no currency show 'PLN' and the bare rate. Rows with a currency show the
			// rate formatted, followed by its date.
			this.s2=
			@"
            		SELECT
            		coalesce(p.opis,k.nazwa,'POLSKA'),
            		coalesce(p.wartosc,0),
            		coalesce(w.symbw,'PLN'),
            		case when w.symbw is not null then to_char(kurs,'9999 999.9999')|| ' z dnia '||data_kurs else kurs::text end,
            		coalesce(p.wartosc_pln,0),
            		coalesce(typ,'K')
             		FROM delegacje_roz  p
            		left join ks_waluta w on p.id_ks_waluta=w.id
            		left join delegacje_kraj k on k.id=p.id_delegacje_kraj
            		WHERE id_delegacje=:_id ORDER BY p.id
            			";
			// Takes positions whose country is null or 'POLSKA'. The lpad key pads to 100
			// characters, so 'POLSKA' becomes 94 zeros followed by the name. The last column is
			// filled only when stawka is nonzero: ilosc 3 and procent 50 give 1.50 rycz.
			this.s_p=
			@"
            		select   	lpad(coalesce(k.nazwa,'POLSKA'),100,'0'),
            				coalesce(k.nazwa,'POLSKA'),
            				c.nazwa,
            				coalesce(p.wartosc,0)
            				,coalesce(w.symbw,'PLN'),
            				p.opis,
            			     case when coalesce(p.stawka,0)<>0 then round(ilosc*procent/100.00,2)||' rycz.' else null end
              		from  delegacje_poz p
              		left join delegacje_kraj k on k.id=p.id_delegacje_kraj
              		left join delegacje_combo c on c.id=p.id_delegacje_combo
             		left join ks_waluta w on p.id_ks_waluta=w.id
              		where  id_delegacje=:id and coalesce(k.nazwa,'POLSKA')='POLSKA'
             		order by  coalesce(w.symbw,'PLN'),auto_insert desc, p.id
            	";
			// Takes the same columns with the opposite country filter, so s_p and s_z together
			// cover every position once. Like s_p, it binds ":id", not ":_id".
			this.s_z=
			@"
            		select   	lpad(coalesce(k.nazwa,'POLSKA'),100,'0'),
            				coalesce(k.nazwa,'POLSKA'),c.nazwa,
            				coalesce(p.wartosc,0)
            				,coalesce(w.symbw,'PLN'),
            				p.opis,
            				case when coalesce(p.stawka,0)<>0 then round(ilosc*procent/100.00,2)||' rycz.' else null end
              		from  delegacje_poz p
              		left join delegacje_kraj k on k.id=p.id_delegacje_kraj
              		left join delegacje_combo c on c.id=p.id_delegacje_combo
             		left join ks_waluta w on p.id_ks_waluta=w.id
              		where  id_delegacje=:id and coalesce(k.nazwa,'POLSKA')<>'POLSKA'
             		order by  coalesce(w.symbw,'PLN'),auto_insert desc, p.id
            	";
		}
		/// <summary>
		/// Because the field is dynamic, member access on it is resolved at run time.
		/// </summary>
		private dynamic s_z;
	}
}
