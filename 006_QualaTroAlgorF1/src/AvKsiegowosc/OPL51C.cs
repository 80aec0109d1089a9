/*
 * Reads the master's user id into a saved view value and sets combo selections on two grids (A01,
 * and A33 by calling it). A10 refreshes the master panel, then loads bank-register rows for the
 * current bank position and branch.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class OPL51C: AlgorBase
	{
		public void A01()
		{
			T = (object[])ReadFieldMaster("id_wpx_oplaty_uzytkownik");
			this.SaveView(":OPL51IDUZYT", T[0]);
			this.GridSetComboSelect("id_wpx_oplaty_rejestr");
			this.GridSetComboSelect("id_wpx_oplaty_rejestr_zmienne");
		}

		#line 1 "A10"
		public void A10()
		{
			T = (object[])ReadField("id_ks_bank_poz0", "bank_oddz");
			mpn = MasterPanelName();
			GridRefreshMyForm(mpn);
			// Single quotes in the branch are doubled so it stays one SQL string literal; a'b
			// becomes a''b.
			wh = " id_ks_bank_poz0=:MASTER.id_wpx_oplaty_rejestr_bank and bank_oddz='" + Convert.ToString(T[1]).Replace("'", "''") + "'";
			// The master placeholder is swapped for T[0], the bank position id read above.
			wh = Replace(wh, ":MASTER.id_wpx_oplaty_rejestr_bank", ToString(T[0]));
			// Adds computed columns: f_icolor 11 for cancelled rows, f_icolor2 9 for archived
			// rows, and an f_storno label.
			GridSelect("*,case when anuluj then 11 else null end as f_icolor," + "case when typ_insert~'A|B' and i_update>1 then 'Odsetki prop./Storno' " +
				"when typ_insert~'A|B' then 'Storno' :: text when i_update > 1 and " +
				" typ_oplaty = 'O' then 'Odsetki prop.' :: text else null :: text end as f_storno, " + "case when rok_arch is not null  then 9 else null end as f_icolor2 ",
			"wpx_oplaty_rejestr_bank", wh, "", "", "", "d_dowodu,id_ks_bank_poz0,id_bazowy,id");
		}
		#line default

		#line 30 "A33"
		public void A33()
		{
			A01();
		}
		#line default

		#line 128 "A100"
		public void A100()
		{
		}
		#line default



	}
}
