/*
 * Reads the index and name filters from the toolstrip, blanks any that start with "+", builds a
 * where clause from them and loads the matching mg_slin rows into the grid at its first record.
 */
using System;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MSLINKROPKI2_ind : AlgorBase
	{
		public void A05()
		{
			this.indeks = base.GetToolStripValue("MSLINKROPKI2", "MSLINKROPKI2_ind");
			this.nazwa = base.GetToolStripValue("MSLINKROPKI2", "MSLINKROPKI2_naz");
			if (StartsWith(this.indeks, "+"))
			{
				this.indeks = "";
			}
			if (StartsWith(this.nazwa, "+"))
			{
				this.nazwa = "";
			}
			this.indeks = ReplaceAsci(this.indeks, 92, 0);
			this.nazwa = ReplaceAsci(this.nazwa, 92, 0);
			// Doubling single quotes keeps them inside the quoted literals built below.
			this.indeks = Convert.ToString((object)this.indeks).Replace("'", "''");
			this.nazwa = Convert.ToString((object)this.nazwa).Replace("'", "''");
			this.wh = "";
			if (Length(this.indeks) > 0)
			{
				if (Length(this.nazwa) > 0)
				{
					// ~* is a case-insensitive regex match; the caret anchors the index at its
					// start, while the name may match anywhere.
					this.wh = "indek ~* '^" + this.indeks + "' and nazwa ~* '" + this.nazwa + "' and statu = false ";
				}
				else
				{
					this.wh = "indek ~* '^" + this.indeks + "' and statu = false ";
				}
			}
			else if (Length(this.nazwa) > 0)
			{
				this.wh = "nazwa ~* '" + this.nazwa + "' and statu = false ";
			}
			else
			{
				// With both filters empty, only the statu = false condition remains.
				this.wh = "statu = false ";
			}
			this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
			GridSelect(this.pola, "mg_slin", this.wh, "", "", "", "id_mg_aslin, indek");
			base.GridFirstRec();
		}
	}
}
