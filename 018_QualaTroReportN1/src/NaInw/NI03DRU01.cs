/*
 * Loads the report's data in three steps through the same query slot 0: the company header row
 * into TFirma, then the inventory sheet header selected by :NI03.id into TGr, then the sheet's
 * line items.
 */
using QualaTro.Algor;
namespace QualaTro.Report.N1.NaInw
{
	#region "NI03DRU01"
	public partial class NI03DRU01:ReportBase
	{
		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
			SqlOpenQuery(0);
			TFirma = (object[]) ReadSelect(0);
			// The inner join carries the id filter, so no header comes back if the sheet has no
			// matching register. The left join keeps a sheet that has no place.
			s1 = @"
                  SELECT 	ark.id,
			grupa,
			to_char(d_inw,'dd.MM.yyyy r.'),
			rej.rejestr,
			rej.nazwa as rej_nazwa,
			'','',
			mie.miejsce,
		     mie.opis as miejsce_opis,
			ark.przewodniczacy,
		     ark.czlonek1,
			ark.czlonek2,
			ark.czlonek3,
			ark.os_materialna,
			ark.os_rozliczajaca,
			to_char(ark.d_spisu_od,'dd.MM.yyyy r.'),
			to_char(ark.d_spisu_do,'dd.MM.yyyy r.'),
			rej.b_kody
                  FROM narz.v_na_asn_zc ark
                  JOIN na_rejestry rej ON ark.id_na_rejestry = rej.id and ark.id = :NI03.id
                  LEFT JOIN na_miejsca mie on ark.id_na_miejsca = mie.id
               ";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
			TGr = (object[]) ReadSelect(0);
			// Adding 1000000 gives equal-length text, so text order matches numeric order: 5
			// becomes "1000005", before 12 as "1000012".
			s1 = @"
                 SELECT 	poz.lporz,
			sl.indek,
			poz.kod_kreskowy,
			sl.nazwa,
			jmiar.jmiar,
			coalesce(cena,0),
			coalesce(poz.i_spisana_n,0),
			coalesce(poz.i_spisana_u,0),
			(1000000+poz.lporz)::text as sort
                  FROM na_asn_zc_poz poz
                  JOIN na_slin sl on sl.id = poz.id_na_slin
                  LEFT JOIN na_jmiar jmiar ON sl.id_na_jmiar = jmiar.id
			 WHERE  poz.id_na_asn_zc = :NI03.id
                  ORDER BY sort
               ";
			SqlSetCommand(s1);
			// The item query is opened but not read in this method.
			SqlOpenQuery(0);
		}

	}
	#endregion
}
