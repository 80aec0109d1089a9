/*
 * Loads the company header row into TFirma, then builds and opens, as query 0, the list of
 * correction notes dated in the year held in arok. Each note is joined through its linked record
 * to the counterparty's name, address and tax number. The notes query is a UNION of two branches
 * that differ only in which linked table supplies the sale and document data. An optional
 * WarSelekt filter is spliced into it, and rows are ordered by the padded note number.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA5 : ReportBase
	{
		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop,nazwa3 FROM iksys.v_firma1 ", 0);
			SqlOpenQuery(0);
			// The header row is read here, before the notes query below reuses index 0.
			TFirma = (object[])ReadSelect(0);
			// Every column is coalesced to text so missing counterparty data yields empty strings,
			// and kontrah falls back to 'c' when no linked record matches. sort left-pads the note
			// number with zeros to four characters, so 7 becomes 0007 and text ordering follows
			// numeric order.
			s1 = @"Select
            		coalesce(nota.nr_noty::varchar,'')			as nota1,
            		to_char(nota.d_noty,'yyyy'::text)  			as d_noty,
            		coalesce(nota.dotyczy::varchar,'')			as dotyczy,
            		coalesce(nota.bylo::varchar,'') 				as bylo,
            		coalesce(nota.mabyc::varchar,'')				as mabyc,
            		coalesce(kont.id_kontr_perso::varchar,'c') 		 as kontrah,
            		coalesce(kontr.nazwa1,'')	 				 as nazwa1,
            		coalesce(kontr.nazwa2,'')					 as nazwa2,
            		coalesce(kontr.kod,'') 						 as kod,
            		coalesce(kontr.miejsce,'')					 as miejsce,
            		coalesce(kontr.ulica,'') 					 as adres,
            		coalesce(kontr.nip,'')						 as nip,
            		to_char(kont.d_sprzedazy,'yyyy-mm-dd'::text)	 as d_sprzedazy,
            		to_char(kont.d_dowodu,'yyyy-mm-dd'::text)		 as d_dowodu,
            		coalesce(kont.nr_dowodu,'')					 as nr_dowodu,
            		lpad(coalesce(nota.nr_noty::varchar,'')::text,4,'0')			as sort,
            		to_char(nota.d_noty,'yyyy-mm-dd'::text)     	as d_not,
            		coalesce(kontr.nazwa3,'')					 as nazwa3
            	FROM ks_nota_kor nota
            		left join ks_faz kont on kont.id=nota.id_ks_faz
            		left join kontr_perso kope on kont.id_kontr_perso=kope.id
            		left join kontr on kope.id_kontr=kontr.id WHERE to_char(nota.d_noty,'yyyy'::text)=:_arok::text
            union
            	SELECT
            		coalesce(nota.nr_noty::varchar,'')			as nota1,
            		to_char(nota.d_noty,'yyyy'::text)  			as d_noty,
            		coalesce(nota.dotyczy::varchar,'')			as dotyczy,
            		coalesce(nota.bylo::varchar,'') 				as bylo,
            		coalesce(nota.mabyc::varchar,'')				as mabyc,
            		coalesce(kont.id_kontr_perso::varchar,'c') 		as kontrah,
            		coalesce(kontr.nazwa1,'')	 				as nazwa1,
            		coalesce(kontr.nazwa2,'')	 				as nazwa2,
            		coalesce(kontr.kod,'') 		 				as kod,
            		coalesce(kontr.miejsce,'')	 				as miejsce,
            		coalesce(kontr.ulica,'') 	 				as adres,
            		coalesce(kontr.nip,'')		 				as nip,
            		to_char(kont.d_sprzedazy,'yyyy-mm-dd'::text) 	as d_sprzedazy,
            		to_char(kont.d_dowodu,'yyyy-mm-dd'::text) 		as d_dowodu,
            		coalesce(kont.nr_dowodu,'')	 				as nr_dowodu,
            		lpad(coalesce(nota.nr_noty::varchar,'')::text,4,'0')			as sort,
            		to_char(nota.d_noty,'yyyy-mm-dd'::text)     	as d_not,
            		coalesce(kontr.nazwa3,'')					 as nazwa3
            		FROM ks_nota_kor nota
            		left join ks_velsavik kont on kont.id=nota.id_ks_velsavik
            		left join kontr_perso kope on kont.id_kontr_perso=kope.id
            		left join kontr on kope.id_kontr=kontr.id WHERE to_char(nota.d_noty,'yyyy'::text)=:_arok::text
            			";
			s3 = @"order by sort ";
			if (WarSelekt != "")
			{
				// The extra condition is inserted right after WHERE and joined by AND, so it must
				// be a complete boolean expression over the nota, kont, kope or kontr aliases.
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			// The ORDER BY follows the whole UNION, so it sorts the combined rows.
			h1 = s1 + s3;
			SqlSetCommand(h1);
			// _arok is compared with the four-digit year text of d_noty, so arok must hold a year
			// in that form.
			SqlAddParameter("_arok", arok);
			SqlOpenQuery(0);
		}
	}
}
