/*
 * Imports a bank statement file into temporary bank tables. The file is loaded into the work table
 * my_tabela, and its rows are read back with the amount, account and description passed through a
 * database correction function. Each row with a nonzero amount becomes a position saved by
 * SAVEPOZ. Rows are grouped by their date value, and each new date opens a header saved by
 * SAVEGLOWKA with the next report number.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpDbeasy
{
	public partial class DBEASYIMP : AlgorBase
	{
		public void A00()
		{
			base.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
			base.SqlOpenQuery(0, null);
			this.TFirma = (object[])base.ReadSelect(0);
			// Clears earlier temporary rows of bank p before new ones are written.
			base.SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ", 0);
			this.SqlAddParameter("p", this.p);
			base.SqlOpenDml();
			// Highest report number for this bank and year, or 0 when there is none, so the first
			// header of this run gets 1.
			base.SqlSetCommand(" SELECT coalesce(max(nr_rap),0) FROM ks_bank WHERE id_sl_bank=:p AND rok=:r", 0);
			this.SqlAddParameter("p", this.p);
			base.SqlAddParameter("r", this.rok);
			base.SqlOpenQuery(0, null);
			this.TMaxNr = (object[])base.ReadSelect(0);
			base.ProgressStart();
			this.sr = ";";
			// No payer is found yet, so the first row's account is matched too.
			this.kontrahent = 0;
			this.T = base.Tabl(new object[]
			{
				"D",
				"D",
				"C",
				"C",
				"C",
				"C",
				"C"
			});
			this.CsvToPg("", this.sr, "my_tabela", "yyyy-mm-dd", 1, false, "T");
			// tab[2] is the date used for grouping, and tab[5], tab[9] and tab[10] are the
			// corrected amount, account and description. Rows are ordered by tab[2], then by id
			// descending.
			base.SqlSetCommand("Select 'BB',id,a1,a2,a3,(SELECT poprawa_danych_dbeasy(my_tabela.id::bigint,'kwota'::text)),a5,a6,a7,(SELECT poprawa_danych_dbeasy(my_tabela.id::bigint,'konto'::text)),(SELECT poprawa_danych_dbeasy(my_tabela.id::bigint,'opis'::text)) from my_tabela order by 3,2 desc", 0);
			base.SqlOpenQuery(1, null);
			object obj;
			while (base.SqlRead(1, out obj))
			{
				this.tab = this.TablCopy(obj);
				// A header is opened whenever the date differs from the previous row's. For
				// example, three rows dated X, X and Y give two headers, with positions numbered 1
				// and 2, then 1.
				if (this.data_wyc != this.ToString(this.tab[2]))
				{
					base.SqlSetCommand(" SELECT nextval('ks_bank_temp_id_seq') ", 0);
					base.SqlOpenQuery(51, null);
					this.TId = (object[])base.ReadSelect(51);
					base.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ", 0);
					this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
					this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
					base.SqlOpenQuery(52, null);
					this.TR = (object[])base.ReadSelect(52);
					base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ", 0);
					this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
					this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
					base.SqlOpenQuery(52, null);
					this.TM = (object[])base.ReadSelect(52);
					// The report number rises by one per header, continuing from the stored
					// maximum.
					this.TMaxNr[0] = this.TMaxNr[0] + 1;
					this.TGlowka[0] = this.TId[0];
					this.TGlowka[1] = this.TBank[0];
					this.TGlowka[2] = this.TMaxNr[0];
					this.TGlowka[3] = this.tab[2];
					this.TGlowka[4] = this.tab[2];
					this.TGlowka[5] = 0m;
					this.TGlowka[6] = 0m;
					this.TGlowka[7] = 1;
					this.TGlowka[8] = 1;
					this.TGlowka[9] = this.TM[0];
					this.TGlowka[11] = this.TR[0];
					this.TGlowka[12] = this.Year(this.ToString(this.tab[2]));
					this.TGlowka[13] = this.Month(this.ToString(this.tab[2]));
					this.TGlowka[17] = this.ksiegi;
					this.lp = 1;
					base.RunAlgor("SAVEGLOWKA", 0);
				}
				// Period values are read again for every row, since the header branch runs only
				// when the date changes.
				base.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ", 0);
				this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
				this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
				base.SqlOpenQuery(71, null);
				this.TR = (object[])base.ReadSelect(71);
				base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ", 0);
				this.SqlAddParameter("r", this.Year(this.ToString(this.tab[2])));
				this.SqlAddParameter("m", this.Month(this.ToString(this.tab[2])));
				base.SqlOpenQuery(72, null);
				this.TM = (object[])base.ReadSelect(72);
				this.rach_kontr = this.tab[9];
				this.dl = this.Length(this.rach_kontr);
				// Only a 26-character account is split, into characters 0-1, 2-9 and 10-25, before
				// step 60 of this algorithm runs. Accounts of any other length skip the lookup.
				if (this.dl == 26 && this.kontrahent == 0)
				{
					this.b1 = this.Substring(this.rach_kontr, 0, 2);
					this.b2 = this.Substring(this.rach_kontr, 2, 8);
					this.b3 = this.Substring(this.rach_kontr, 10, 16);
					base.RunAlgor("DBEASYIMP", 60);
				}
				this.TPoz[1] = this.TId[0];
				this.TPoz[3] = this.TM[0];
				this.TPoz[4] = this.TR[0];
				this.TPoz[5] = this.Day(this.ToString(this.tab[2]));
				this.TPoz[7] = this.lp;
				this.TPoz[8] = 1;
				this.tab[5] = this.ToDecimal(this.tab[5]);
				// Positive amounts take the TBp pair and its counter, and negative ones take TBw
				// and its counter. These counters are not reset per header here, so their
				// numbering runs on across dates.
				if (this.tab[5] > 0)
				{
					this.TPoz[11] = this.TBp[0];
					this.TPoz[17] = this.TBp[1];
					this.TPoz[12] = this.num_bp + 1;
					this.num_bp = this.num_bp + 1;
				}
				else if (this.tab[5] < 0)
				{
					this.TPoz[11] = this.TBw[0];
					this.TPoz[17] = this.TBw[1];
					this.TPoz[12] = this.num_bw + 1;
					this.num_bw = this.num_bw + 1;
				}
				this.TPoz[13] = Math.Abs(this.tab[5]);
				this.opis = this.tab[10];
				this.dl_opisu = this.Length(this.opis);
				// Descriptions of 100 characters or more are cut to their first 100.
				if (this.dl_opisu < 100)
				{
					this.TPoz[15] = this.opis;
				}
				else
				{
					this.opis = this.Substring(this.opis, 0, 100);
					this.TPoz[15] = this.opis;
				}
				this.TPoz[25] = this.Year(this.ToString(this.tab[2]));
				this.TPoz[26] = this.Month(this.ToString(this.tab[2]));
				this.TPoz[36] = this.ksiegi;
				// Zero-amount rows are neither saved nor counted in lp.
				if (this.tab[5] != 0)
				{
					base.RunAlgor("SAVEPOZ", 0);
					this.lp = this.lp + 1;
				}
				// Kept for the date comparison against the next row.
				this.data_wyc = this.ToString(this.tab[2]);
				// The counterparty is reset so that the next row runs its own lookup; a zero-amount
				// row is not saved, so the payer it found is cleared here.
				this.kontrahent = 0;
				this.TPoz[2] = this.NULL;
				this.TPoz[35] = this.NULL;
			}
			base.DTVRemove("BB");
			base.ProgressStop();
		}
	}
}
