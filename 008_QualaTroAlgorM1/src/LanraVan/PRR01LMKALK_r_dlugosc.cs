/*
 * A01 snapshots id and r_dlugosc, and A02 rereads them, so A01 must run first; only a changed
 * r_dlugosc is sent to the database function.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01LMKALK_r_dlugosc: AlgorBase
	{
		public void A01()   // Akcja 
		{
			TT1 = ReadField(new[] { "id", "r_dlugosc" });
		}

		public void A02()   // Akcja 
		{
			TT2 = ReadField(new[] { "id", "r_dlugosc" });
			if (!Equals(TT1[1], TT2[1])) {
				SqlSetCommand("Select kraty.kro_zlec_ceny_m_edit(:_id::bigint,:r_dlugosc::numeric,'D' ::text)");
				SqlAddParameterT<long>("_id",TT2[0]);
				SqlAddParameterT<decimal>("r_dlugosc",TT2[1]);
				SqlOpenQuery();
				KOM = ReadSelect();
				// A non-empty first column is shown as a message and fails the action.
				if (KOM[0] != "") {
					ShowM(KOM[0],"Komunikat",0,2);
					result = false; return;
				}
			}
		}
	}
}
