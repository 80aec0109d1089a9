/*
 * Validates a record: on panel PRR01D it rejects a zero ilosc_szt, then looks up the item's kods,
 * group description and index part, requires dlugosc for five codes, and for code BB copies the
 * index part into dlugosc.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR02D : AlgorBase
	{
		public void A09()
		{
			T = ReadField("id_mg_slin", "dlugosc", "ilosc_szt", "poz_fakturowana");
			if ((this.T[2] == 0) && (this.panel == "PRR01D"))
			{
				ShowM("Ilość musi być większa od zera", "Kraty", 0, 2);
				// Setting result to false does not return, so the later checks still run.
				this.result = false;
			}
			#region pobranie nazwy kody
			s1 =	" SELECT	coalesce(kods,''),					-- 0\n" +
					" 			coalesce(g.opis,''),				-- 1\n" +
					"			coalesce(split_part(indek,'x',3),'')-- 2\n" +
					"		FROM 		mg_slin s\n" +
					"		JOIN		mg_jmiar j ON j.id = s.id_mg_jmiar\n" +
					"		JOIN		mg_grupy g ON g.id = s.id_mg_grupy\n" +
					"		WHERE	s.id = :_id\n" +
					"	";
			SqlSetCommand(s1);
			this.SqlAddParameter("_id", this.T[0]);
			this.SqlOpenQuery(0);
			this.Ind = ReadSelect();
			if ((this.Ind[0] == "PN") ||
				(this.Ind[0] == "PL") ||
				(this.Ind[0] == "BO") ||
				(this.Ind[0] == "LP") ||
				(this.Ind[0] == "KT"))
			{
				if (IsEmpty(this.T[1]))
				{
					ShowM("Dla "+ToString(this.Ind[1])+" należy podać też długość !","Kraty",0,2);
					this.result = false;
				}
			}
			#endregion
			if ((this.Ind[0] == "BB") && (this.Ind[2] != ""))
				SaveField("dlugosc", this.Ind[2]);
		}
	}
}
