/*
 * Loads the data for a correction-note report and leaves it in instance fields. It reads two
 * company header rows, then takes the note id from the "id" field. It checks which document the
 * note points to and, through one of two branches, fills T2 with an issuer block and t1 with the
 * note and counterparty details. Each query follows the same order: set command, add parameter,
 * open, read the row.
 */
using System.Linq;
using QualaTro.Report.F1;
using QualaTro.Algor;


namespace QualaTro.Report.F1.WelvoMex
{
	public partial class NOTABUT : ReportBase
	{
		private object miej_data;

		/// <summary>
		/// Both branches leave T2 with eight columns and t1 with twenty columns in the same
		/// positions, so later code can read them the same way whichever branch ran.
		/// </summary>
		public void A90()
		{
			this.SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop,miejsc,nazwa3 FROM iksys.v_firma1 ", 0);
			this.SqlOpenQuery(0, null);
			this.TFirma = (object[])this.ReadSelect(0);
			// Uses the same column list as the v_firma1 query, so TFirma and TFirma1 can be read
			// by the same indexes.
			this.SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop,miejsc,nazwa3 FROM iksys.v_firma_pit ", 0);
			this.SqlOpenQuery(0, null);
			this.TFirma1 = (object[])this.ReadSelect(0);
			// T[0] is the note id; every later query binds it as :_id.
			this.T = (object[])this.ReadField(new string[]
			{
				"id"
			});
			// Casting the ids to varchar lets coalesce put the text placeholders 'a' and 'b' in
			// place of nulls, so KoPe[2] and KoPe[3] are never null when a row is found.
			this.SqlSetCommand(" select nota.id::varchar, nota.nr_noty::varchar, coalesce(nota.id_ks_velsavik::varchar, 'a'), coalesce(nota.id_ks_faz::varchar, 'b') from ks_nota_kor nota WHERE nota.id =:_id ", 0);
			this.SqlAddParameter("_id", this.T[0]);
			this.SqlOpenQuery(0, null);
			this.KoPe = (object[])this.ReadSelect(0);
			// 'a' is the placeholder the query above puts in place of a null id_ks_velsavik, so this
			// branch is meant for notes tied to a sales invoice (ks_faz).
			if (this.KoPe[2] == "a")
			{
				// Address-table columns override register columns through coalesce. The join keeps
				// only address rows whose data_do is on or after the note date, and order by
				// data_do with limit 1 picks the earliest of those. With no such row, the register
				// values are used. The last column drops the first seven characters of the
				// locality (substring from 8), trims the rest, and maps 'Serock' to 'Dębe'.
				this.z0 = " select coalesce(r.w_wystawca, false),\r\n                               coalesce(a.w_nazwa1, r.w_nazwa1),\r\n                               coalesce(a.w_nazwa2, r.w_nazwa2),\r\n                               coalesce(a.w_nazwa3, r.w_nazwa3),\r\n                               coalesce(a.w_ulica, r.w_ulica),\r\n                               coalesce(a.w_miejscowosc, r.w_miejscowosc),\r\n                               coalesce(a.w_telefon, r.w_telefon),\r\n                               case when trim(substring(coalesce(a.w_miejscowosc, r.w_miejscowosc)::text from 8 )) = 'Serock' then 'Dębe' \r\n                                    else trim(substring(coalesce(a.w_miejscowosc, r.w_miejscowosc)::text from 8 )) end \r\n                        FROM ks_nota_kor nota \r\n                        left join ks_faz kont on kont.id=nota.id_ks_faz \r\n                        left join ks_rejestry r on r.id=kont.id_ks_rejestry\r\n                        left join ks_rejestry_adres a on a.id_ks_rejestry = r.id and nota.d_noty <= a.data_do  \r\n                        where nota.id = :_id \r\n                        order by a.data_do\r\n                        limit 1\r\n                ";
				this.SqlSetCommand(this.z0);
				this.SqlAddParameterT<long>("_id", this.T[0]);
				this.SqlOpenQuery(1, null);
				this.T2 = (object[])this.ReadSelect(1);
				// With no row, T2 gets the same eight-slot shape: false for the issuer flag and
				// empty strings for the seven text columns.
				if (!this.IsSelect)
				{
					this.T2 = this.Tabl(new object[]
					{
						false,
						"",
						"",
						"",
						"",
						"",
						"",
						""
					});
				}
				// The NIP column strips spaces, keeps the leading run of letters, digits, commas
				// and hyphens, and prefixes the country prefix and a space. The last column builds
				// the printed number: with idoddz 3 and nr_noty 15 it gives "3/15/" plus the
				// four-digit year; if idoddz is null or nf_cnf is empty, the "3/" part drops.
				this.h1 = " SELECT nota.nr_noty::varchar,\r\n             \t\t\t       nota.id_ks_velsavik::varchar,\r\n             \t\t\t\t   nota.id_ks_faz::varchar,\r\n             \t\t\t\t   to_char(nota.d_noty,'yyyy'::text),\r\n             \t\t\t\t   nota.dotyczy::varchar, nota.bylo::varchar,\r\n            \t\t\t\t   nota.mabyc::varchar,\r\n            \t\t\t\t   kont.id_kontr_perso::varchar,\r\n            \t\t\t\t   kont.nr_dowodu::varchar,\r\n            \t\t\t\t   to_char(kont.d_sprzedazy,'dd.MM.yyyy'::text),\r\n            \t\t\t\t   to_char(kont.d_dowodu,'yyyy-mm-dd'::text),\r\n            \t\t\t\t   kontr.nazwa1 as nazwa1,\r\n            \t\t\t\t   kontr.nazwa2 as nazwa2,\r\n            \t\t\t\t   kontr.kod as kod,\r\n            \t\t\t\t   coalesce(kontr.miejsce) as miejsce,\r\n            \t\t\t\t   coalesce(kontr.ulica) AS adres,\r\n            \t\t\t\t   coalesce(kontr.prefix,'')||' '||substring(trim(replace(kontr.nip,' ','')) from E'[A-Z,\\\\-,0-9]*') as nip,\r\n            \t\t\t\t   to_char(nota.d_noty,'yyyy-mm-dd'::text),\r\n            \t\t\t\t   kontr.nazwa3 as nazwa3,\r\n            \t\t\t\t   coalesce((select idoddz from iksys.nf_cnf limit 1)||'/','')|| nota.nr_noty||'/'||to_char(nota.d_noty,'yyyy'::text)\r\n            \t\t    FROM ks_nota_kor nota\r\n            \t\t\tLEFT JOIN ks_faz kont ON kont.id=nota.id_ks_faz\r\n            \t\t\tLEFT JOIN kontr_perso kope ON kont.id_kontr_perso=kope.id\r\n            \t\t\tLEFT JOIN kontr ON kope.id_kontr=kontr.id \r\n                        WHERE nota.id=:_id\r\n                        ";
				this.SqlSetCommand(this.h1);
				this.SqlAddParameter("_id", this.T[0]);
				this.SqlOpenQuery(0, null);
				this.t1 = (object[])this.ReadSelect(0);
				// Returning here stops the ks_velsavik query below from overwriting t1.
				return;
			}
			// In this branch no issuer address is looked up, so T2 always holds the defaults.
			this.T2 = this.Tabl(new object[]
			{
				false,
				"",
				"",
				"",
				"",
				"",
				"",
				""
			});
			// Same columns as the invoice branch, but the counterparty comes through ks_velsavik.
			// Column order must match, because t1 is read by position.
			this.h1 = "SELECT nota.nr_noty::varchar,\r\n            \t\t\t\tnota.id_ks_velsavik::varchar,\r\n            \t\t\t\tnota.id_ks_faz::varchar,\r\n            \t\t\t\tto_char(nota.d_noty,'yyyy'::text),\r\n            \t\t\t\tnota.dotyczy::varchar, nota.bylo::varchar,\r\n            \t\t\t\tnota.mabyc::varchar,\r\n            \t\t\t\tkont.id_kontr_perso::varchar,\r\n            \t\t\t\tkont.nr_dowodu::varchar,\r\n            \t\t\t\tto_char(kont.d_sprzedazy,'dd.MM.yyyy'::text),\r\n            \t\t\t\tto_char(kont.d_dowodu,'yyyy-mm-dd'::text),\r\n            \t\t\t\tkontr.nazwa1 as nazwa1,\r\n            \t\t\t\tkontr.nazwa2 as nazwa2,\r\n            \t\t\t\tkontr.kod as kod,\r\n            \t\t\t\tcoalesce(kontr.miejsce) as miejsce,\r\n            \t\t\t\tcoalesce(kontr.ulica) AS adres,\r\n            \t\t\t\tcoalesce(kontr.prefix,'')||' '||substring(trim(replace(kontr.nip,' ','')) from E'[A-Z,\\\\-,0-9]*')  as nip,\r\n            \t\t\t\tto_char(nota.d_noty,'yyyy-mm-dd'::text),\r\n            \t\t\t\tkontr.nazwa3 as nazwa3,\r\n            \t\t\t\tcoalesce((select idoddz from iksys.nf_cnf limit 1)||'/','')|| nota.nr_noty||'/'||to_char(nota.d_noty,'yyyy'::text)\r\n            \t\t FROM ks_nota_kor nota\r\n            \t\t left join ks_velsavik kont on kont.id=nota.id_ks_velsavik\r\n            \t\t left join kontr_perso kope on kont.id_kontr_perso=kope.id\r\n            \t\t left join kontr on kope.id_kontr=kontr.id where nota.id=:_id ";
			// Reuses query slot 0, as the invoice branch does.
			this.SqlSetCommand(this.h1);
			this.SqlAddParameter("_id", this.T[0]);
			this.SqlOpenQuery(0, null);
			this.t1 = (object[])this.ReadSelect(0);
		}
	}
}
