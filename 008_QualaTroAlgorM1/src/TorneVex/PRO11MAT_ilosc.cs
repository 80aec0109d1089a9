/*
 * A01 snapshots the "ilosc" field and A03 compares it with the current value, so A01 must run
 * first; when the quantity changed, A03 sets "ilosc_przel" to the quantity divided by the
 * conversion factor selected by "id_mg_przeliczniki".
 */
#pragma warning disable 1591
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
	#region PRO11MAT_ilosc
	///<summary>
	///(AT.540) Wyliczenie ilości w przeliczniku dla DP.
	///</summary>
	public class PRO11MAT_ilosc : AlgorBase
	{
		//(AT.540) Wyliczenie ilości w przeliczniku dla DP.
		public void A01()
		{
			TT1 = ReadField("ilosc");
		}
		
		public void A03()
		{
			TT2 = ReadField("ilosc");
			if (!Equals(TT1[0], TT2[0]))
			{
				T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
				il_prz = T[2];
				if (!IsEmpty(T[0]))
				{
					SqlSetCommand(@" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
					SqlAddParameterT<long>("id_p", T[0]);
					SqlOpenQuery(); TJmP = ReadSelect();
					if (!IsSelect)
					{
						TJmP = Tabl(0,0);
					}
					else
					{
						// A zero factor leaves the undivided quantity; e.g. 10 with factor 2.5
						// gives 4.
						if (TJmP[1] != 0)
						{
							il_prz = Round(T[2]/TJmP[1],4);
						}
					}
					SaveField("ilosc_przel",il_prz);
				}
				else
				{
					// Without a conversion record the converted quantity is cleared.
					SaveField("ilosc_przel",NULL);
				}
			}
		}
		
	}
	#endregion
}
