/*
 * Loads the data for a printed order: first the issuing company's details, then the header of the
 * order whose id is the first element of TGr, then that order's item lines. Each query goes
 * through command slot 0 in the order set command, add parameter, open, read, and results are kept
 * in the class fields TFirma and TZam.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.ZamObce
{
	public partial class ZAMOFORMULARZ : ReportBase
	{
		public void A90()
		{
			// The company query takes no parameters, and coalesce keeps opis_krs from coming back
			// as null.
			this.SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,regon, kapital, krs, coalesce(opis_krs,''),prefix_naznip FROM iksys.v_firma_fak ",0);
			this.SqlOpenQuery(0);
			TFirma = this.ReadSelect(0);
			// The id filter sits in the rejestry join, so only the requested order is returned,
			// and the left joins keep it when payment method, transport or contractor is missing;
			// term_pl adds dni_term_pl days to the realization date, counting null as 0.
			s1=@"
            		SELECT
            			(SELECT mg.mg_zam_nr(rej.format_nr, zam.numer, zam.rok_kal, zam.mc_kal)),
            			zam.numer,
            			to_char(zam.data,'dd.MM.yyyy r.'),
            			to_char(zam.d_realizacji,'dd.MM.yyyy r.') as d_odbioru,
            			k.nazwa1,
            			k.nazwa2,
            			k.nazwa3,
            			k.ulica,
            			k.poczta,
            			k.kod,
            			k.nip,
            			spzap.opis,
            			to_char((Select zam.d_realizacji+coalesce(dni_term_pl,0)),'dd.MM.yyyy r.') as term_pl,
            			coalesce(status,0),
            			os_potwierdzajaca,
            			os_przyjmujaca,
            			zam.zam_nr_projektu(zam.id,'O'),
            			coalesce(zam.potwierdzone,false)
            		FROM mg_zam_obce zam
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id AND zam.id=:_id
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN mg_zam_transport tran ON zam.id_mg_zam_transport = tran.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            	";
			this.SqlSetCommand(s1);
			this.SqlAddParameter("_id",TGr[0]);
			this.SqlOpenQuery(0);
			TZam = this.ReadSelect(0);
			// When a conversion is set, the quantity and unit come from it, but the value is still
			// rounded to 2 places from the unconverted ilosc; the line number padded to five
			// digits, e.g. 7 becoming 00007, sorts correctly as text.
			s_p=@"
            		SELECT
            			poz.lporz,
            			slin.indek,
            			poz.nazwa||coalesce(E'\n'||poz.nrkatalog_1,''),
            			jmiar.jmiar,
            			case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end,
            			coalesce(poz.cena2,0) as cena,
            			round(poz.ilosc*coalesce(poz.cena2,0),2) as wartosc,
            			lpad(poz.lporz::varchar,5,'0') as sort
            		FROM mg_zam_obce_poz poz
            		left join mg_przeliczniki przel on przel.id=poz.id_mg_przeliczniki
            		LEFT JOIN mg_jmiar jmiar ON coalesce(przel.id_mg_jmiar,poz.id_mg_jmiar) = jmiar.id
            		LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
            		WHERE poz.id_mg_zam_obce=:_id
            		ORDER BY sort
            	";
		// The same TGr[0] id ties these lines to the header read above.
		this.SqlSetCommand(s_p);
		this.SqlAddParameter("_id",TGr[0]);
		this.SqlOpenQuery(0);
		
		
	}
}
}
