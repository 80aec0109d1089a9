/*
 * Reads toolbar filters and the master record's id, then loads that id's rows from v_zaliczka with
 * anul false into the grid.
 */
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class KSZAL_FAZZEROP : AlgorBase
	{
		public void A00()
		{
			_r = GetToolStripValue("KSZALICZKI_FAZ", "KSZALICZKI_FAZ_rok");
			T = ReadFieldMaster("id_kontr_perso_zal");
			TR = ReadField("rodz");
			id_kontr_perso_zal = T[0];
			_rok = ToInt(_r);
			rodz = GetToolStripValue("KSZALICZKI_FAZ", "KSZALICZKI_FAZ_rodz");
			if (!IsEmpty(T[0]))
			{
				// Doubling single quotes keeps an id containing ' inside the SQL string literal.
				wh = " v_zaliczka.id_kontr_perso = '" + Convert.ToString((object)id_kontr_perso_zal).Replace("'", "''") + "' and anul = false";
				GridSelect("*", "v_zaliczka", wh, "", "", "", "nr_zal");
			}
		}
	}
}
