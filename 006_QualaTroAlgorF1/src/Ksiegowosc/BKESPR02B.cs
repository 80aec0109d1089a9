/*
 * Switches espr.dekl_conf_poz rows for the KESPR02 definition between a full and a filtered grid,
 * saving the switch state in a view.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKESPR02B: AlgorBase
	{

		public void A00()
		{
			T = ReadView("BKESPR02B_INFO"); /* existencja grouping has & pwar pwar_text0 */
			// The stored flag is inverted, so x1 starts false when nothing is stored.
			if (IsEmpty(T[0])) x1 = false;
			else x1 = T[0] ? false : true; /* is_grouping */
			rej = GetToolStripValue("KESPR02", "KESPR02_id_dekl_conf_def"); /* id_dekl_conf_def */
			op = GetToolStripValue("KESPR02", "KESPR02_f_opis_part"); /* filtr_opis_part_dlugosc (TPF) */
			if (!IsEmpty(rej))
			{
				wh = "";
				// A value of "." means no part filter; otherwise opis_part is matched with ~
				// against op.
				if (op!=".")
					wh = $"opis_part~'{Convert.ToString(ToString(op)).Replace("'", "''")}' and ";
				if (x1==true)
					wh += $" id_dekl_conf_def='{Convert.ToString(ToString(rej)).Replace("'", "''")}'";
				else
					wh += $" ( grouping is null  or coalesce(pwar_text0,'')<>'' ) and  id_dekl_conf_def='{Convert.ToString(ToString(rej)).Replace("'", "''")}'";
				GridSelect(this, "*", " espr.dekl_conf_poz", wh ,"","","","min_lp");
			}
			// The next call inverts this value, so each call flips the listing.
			SaveView(this, ":BKESPR02B_INFO", x1);
		}

	}

}
