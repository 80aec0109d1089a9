/*
 * Loads a pipe-separated file, row by row, into header and line records for the id in p. Earlier
 * temporary rows for p are deleted and the highest statement number for year rok is read. The file
 * then goes through CsvToPg into my_tabela and is read back in sorted order. A change in row[3]
 * opens a new header, saved by SAVEGLOWKA, and each row with a nonzero amount becomes a numbered
 * line, saved by SAVEPOZ. The shared TGlowka and TPoz arrays and the kontrahent flag carry data
 * between these steps and step 60 of this algorithm.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Data;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using global::System.Text;
using global::System.Text.RegularExpressions;
using global::System.Windows.Forms;

namespace QualaTro.Algor.BankRenmeVex.BankImpBphsezam
{
	public partial class BPHSEZAM : AlgorBase
	{
		public void A00()
		{
			base.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
			base.SqlOpenQuery(0, null);
			this.TFirma = base.
			              ReadSelect(0);
			// Rows already stored for p are removed, so a rerun does not leave an earlier import
			// beside the new one.
			base.SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ", 0);
			this.SqlAddParameter("p", this.p);
			base.SqlOpenDml();
			// Coalesce gives 0 when year rok has no rows for p, so the first header in this run
			// gets number 1.
			base.SqlSetCommand(" SELECT coalesce(max(nr_rap),0) FROM ks_bank WHERE id_sl_bank=:p AND rok=:r", 0);
			this.SqlAddParameter("p", this.p);
			base.SqlAddParameter<short>("r", base.rok);
			base.SqlOpenQuery(0, null);
			this.TMaxNr = base.
			              ReadSelect(0);
			base.ProgressStart();
			// "xxx" matches no date text, so the first row always opens a header.
			this.data_wyc = "xxx";
			// No payer is found yet, so the first row's account is matched too.
			this.kontrahent = 0;
			this.sr = "|";
			// Eleven column type codes, which are passed to CsvToPg below under the name "T".
			this.T = base.
			         Tabl(new object[]
			{
				"c",
				"d",
				"d",
				"c",
				"c",
				"c",
				"c",
				"N",
				"c",
				"c",
				"N"
			});
			this.CsvToPg("", this.sr, "my_tabela", "yyyy-mm-dd", 1, false, "T");
			// The leading 'BB' column shifts the table's columns by one in the select list. Rows
			// join a header only while equal row[3] values stay next to each other, so the
			// grouping depends on this sort.
			base.SqlSetCommand("select 'BB',* from my_tabela order by 3,2 desc", 0);
			base.SqlOpenQuery(1, null);
			dynamic row;
			while (base.SqlRead(1, out row))
			{
				// A new header opens each time row[3] differs from the previous row's value.
				if (this.data_wyc != this.ToString(row[3]))
				{
					base.SqlSetCommand(" SELECT nextval('ks_bank_temp_id_seq') ", 0);
					base.SqlOpenQuery(51, null);
					this.TId = base.
					           ReadSelect(51);
					base.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ", 0);
					this.SqlAddParameter("r", this.Year(this.ToString(row[3])));
					this.SqlAddParameter("m", this.Month(this.ToString(row[3])));
					base.SqlOpenQuery(52, null);
					this.TR = base.
					          ReadSelect(52);
					base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ", 0);
					this.SqlAddParameter("r", this.Year(this.ToString(row[3])));
					this.SqlAddParameter("m", this.Month(this.ToString(row[3])));
					base.SqlOpenQuery(52, null);
					this.TM = base.
					         ReadSelect(52);
					// For example, a stored maximum of 7 gives headers 8, 9 and so on, one for
					// each new row[3] value in this run.
					this.TMaxNr[0] = this.TMaxNr[0] + 1;
					this.TGlowka[0] = this.TId[0];
					this.TGlowka[1] = this.TBank[0];
					this.TGlowka[2] = this.TMaxNr[0];
					this.TGlowka[3] = row[3];
					this.TGlowka[4] = row[3];
					this.TGlowka[5] = 0m;
					this.TGlowka[6] = 0m;
					this.TGlowka[7] = 1;
					this.TGlowka[8] = 1;
					this.TGlowka[9] = this.TM[0];
					this.TGlowka[11] = this.TR[0];
					this.TGlowka[12] = this.Year(this.ToString(row[3]));
					this.TGlowka[13] = this.Month(this.ToString(row[3]));
					this.TGlowka[17] = this.ksiegi;
					this.lp = 1;
					base.RunAlgor("SAVEGLOWKA", 0);
				}
				// The periods are read again for every row, so each line takes the values for the
				// month of its own row[3].
				base.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ", 0);
				this.SqlAddParameter("r", this.Year(this.ToString(row[3])));
				this.SqlAddParameter("m", this.Month(this.ToString(row[3])));
				base.SqlOpenQuery(71, null);
				this.TR = base.
				          ReadSelect(71);
				base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ", 0);
				this.SqlAddParameter("r", this.Year(this.ToString(row[3])));
				this.SqlAddParameter("m", this.Month(this.ToString(row[3])));
				base.SqlOpenQuery(72, null);
				this.TM = base.
				         ReadSelect(72);
				// Double quotes become apostrophes, "PL" is removed and spaces are trimmed. Only a
				// 26-character result is split into parts of 2, 8 and 16 characters for the lookup
				// in step 60.
				this.rach_kontr = this.Replace(this.ToString(row[5]), "\"", "'");
				this.rach_kontr = this.Replace(this.rach_kontr, "PL", "");
				this.rach_kontr = this.Trim(this.rach_kontr);
				this.dl = this.Length(this.rach_kontr);
				if (this.dl == 26 && this.kontrahent == 0)
				{
					this.b1 = this.Substring(this.rach_kontr, 0, 2);
					this.b2 = this.Substring(this.rach_kontr, 2, 8);
					this.b3 = this.Substring(this.rach_kontr, 10, 16);
					base.RunAlgor("BPHSEZAM", 60);
				}
				this.TPoz[1] = this.TId[0];
				this.TPoz[3] = this.TM[0];
				this.TPoz[4] = this.TR[0];
				this.TPoz[5] = this.Day(row[3]);
				this.TPoz[7] = this.lp;
				this.TPoz[8] = 1;
				// A positive amount takes the TBp fields and counter, and a negative one takes the
				// TBw fields and counter. Each counter advances on its own, so two credits
				// numbered 1 and 2 followed by a debit give the debit 1 if both counters began at
				// 0.
				if (row[9] > 0)
				{
					this.TPoz[11] = this.TBp[0];
					this.TPoz[17] = this.TBp[1];
					this.TPoz[12] = this.num_bp + 1;
					this.num_bp = this.num_bp + 1;
				}
				else if (row[9] < 0)
				{
					this.TPoz[11] = this.TBw[0];
					this.TPoz[17] = this.TBw[1];
					this.TPoz[12] = this.num_bw + 1;
					this.num_bw = this.num_bw + 1;
				}
				// The branch above already records the direction, so the stored amount is
				// absolute: -150.00 is stored as 150.00.
				this.TPoz[13] = Math.Abs(row[9]);
				this.opis = this.Replace(row[8], "\"", "'");
				this.opis = this.Trim(this.opis);
				this.dl_opisu = this.Length(this.opis);
				// A description longer than 40 characters is cut to its first 40, so a
				// 55-character text keeps 40.
				if (this.dl_opisu < 41)
				{
					this.TPoz[15] = this.opis;
				}
				else
				{
					this.opis = this.Substring(this.opis, 0, 40);
					this.TPoz[15] = this.opis;
				}
				this.TPoz[25] = this.Year(this.ToString(row[3]));
				this.TPoz[26] = this.Month(this.ToString(row[3]));
				this.TPoz[36] = this.ksiegi;
				// A line is saved and the line counter advanced only when it has an amount.
				if (row[9] != 0)
				{
					base.RunAlgor("SAVEPOZ", 0);
					this.lp = this.lp + 1;
				}
				this.data_wyc = this.ToString(row[3]);
				// The counterparty is reset so the next row is matched again; a zero-amount row is
				// not saved, so the payer it found is cleared here.
				this.kontrahent = 0;
				// Both fields are cleared after each row, so a value set for one row is not
				// carried into the next.
				this.TPoz[2] = this.NULL;
				this.TPoz[35] = this.NULL;
			}
			// 'BB' is removed only after every row has been read.
			base.DTVRemove("BB");
			base.ProgressStop();
		}
	}
}
