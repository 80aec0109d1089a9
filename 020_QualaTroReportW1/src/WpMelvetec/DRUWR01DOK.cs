/*
 * Loads one document row, picked by the :VELSAVIK_id parameter, together with its joined record,
 * register, type, person, place, invoice and signature data, and stores it in TDane. A90 puts the
 * SQL text in s1, passes it to SqlSetCommand, opens query 0 and reads that query's result, so the
 * parameter needs a value before the query opens.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
	public partial class DRUWR01DOK : ReportBase
    {
        // COMMAND ****************************************
		public void A90()
        {

                     // Inner joins to record, type and register return no row if any of them is
                     // missing; the other joins are left joins. Each nazwisko column resolves its
                     // signature setting: 'user' gives the real name of the current database user,
                     // 'osoba' gives the person's description, and any other value is shown as
                     // stored. A null copy count becomes 1 and a null signature count becomes 0.
                     // In the invoice text only nr_dowodu is coalesced, so a null date, lp_fak or
                     // rok_fak makes the whole string null.
                     s1 = @"
            		SELECT 	ewi.nr_inw,
			ewi.nazwa,
			ewi.kod_kreskowy,
			jmiar.jmiar,
			ewi.opis as opis_ewi,
            rej.symbol as rejestr,
            rej.nazwa as nazwa_rej,
			typ.typ,
			typ.nazwa as nazwa_dok,
			oso.osoba,
			oso.opis as opis_osoba,
			mie.miejsce,
			mie.opis as opis_miej,
			dok.numer_dok::int4,
			to_char(dok.data,'dd.MM.yyyy r.'),
			dok.ilosc,
			dok.opis,
			coalesce(i_egzemplarzy,1) as i_egzemplarzy,
			coalesce(i_podpisy,0) as i_podpisy,
            typ.podpis1,
            typ.podpis2,
            typ.podpis3,
            typ.podpis4,
             	 CASE
                 		WHEN pod.podpis1::text = 'user'::text THEN ( SELECT users.real_name
                          	FROM iksys.users
                          	WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                         WHEN  pod.podpis1::text = 'osoba'::text then  oso.opis
                         ELSE pod.podpis1
			END AS nazwisko1,
			CASE
                 		WHEN pod.podpis2::text = 'user'::text THEN ( SELECT users.real_name
                          	FROM iksys.users
                          	WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                         WHEN  pod.podpis2::text = 'osoba'::text then  oso.opis
                         ELSE pod.podpis2
			END AS nazwisko2,
			CASE
                 		WHEN pod.podpis3::text = 'user'::text THEN ( SELECT users.real_name
                          	FROM iksys.users
                          	WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                         WHEN  pod.podpis3::text = 'osoba'::text then  oso.opis
                         ELSE pod.podpis3
			END AS nazwisko3,
			CASE
                 		WHEN pod.podpis4::text = 'user'::text THEN ( SELECT users.real_name
                          	FROM iksys.users
                          	WHERE users.user_name::name = (( SELECT current_user AS current_user)))
                         WHEN  pod.podpis4::text = 'osoba'::text then  oso.opis
                         ELSE pod.podpis4
			END AS nazwisko4,
			alg_wydruku,
			'Nr: '||coalesce(faz.nr_dowodu,'')||' z dnia '||to_char(faz.d_dowodu,'dd.MM.yyyy')||' (lp:'||faz.lp_fak||'/'||rok_fak||')',
			to_char(ewi.cena,'999 999 999 990.99'),
			to_char(ewi.cena_brutto,'999 999 999 990.99'),
			typ.opera,
			(select oddz||'-'||oddz_nazwa from wpx_oddz where oddz=dok.przekazanie_oddzial limit 1),
			sd.sd||'/'||velsavik.ndowo||'/'||velsavik.rok_kal||'/'||velsavik.mc_kal  as velsavik,
			dok.wp_analityka
		FROM wp_dokumenty dok
		JOIN wp_ewidencja ewi ON dok.id_wp_ewidencja = ewi.id
		JOIN wp_typ_dokumentu typ ON dok.id_wp_typ_dokumentu = typ.id
		JOIN wp_rejestry rej ON ewi.id_wp_rejestry = rej.id
 	     LEFT JOIN wp_podpisy pod ON pod.id_wp_rejestry = rej.id AND pod.id_wp_typ_dokumentu = typ.id
		LEFT JOIN wp_jmiar jmiar ON ewi.id_wp_jmiar = jmiar.id
		LEFT JOIN wp_osoby oso ON dok.id_wp_osoby = oso.id
		LEFT JOIN wp_miejsca mie ON dok.id_wp_miejsca = mie.id
		left join ks_faz faz on faz.id=ewi.id_ks_faz
		left join ks_velsavik velsavik on velsavik.id=ewi.id_ks_velsavik
		left join sl_sd sd on sd.id=velsavik.id_sl_sd
		WHERE dok.id = :VELSAVIK_id
	";
            
            // Query slot 0 is used to open and to read the result, so the two indexes must stay in
            // step.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
            
            // This is an explicit cast, so any non-null result that is not an object[] throws.
            TDane = ((object[])(ReadSelect(0)));

		}

	}
}
