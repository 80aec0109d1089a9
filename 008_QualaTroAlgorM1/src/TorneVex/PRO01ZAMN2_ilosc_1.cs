/*
 * Recomputes the "ilosc" field from "ilosc_1", its unit and "x_1" through a database function, but
 * only when "ilosc_1" no longer equals the value A01 stored in TT1, so A01 must run before A03.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO01ZAMN2_ilosc_1 : AlgorBase
	{
		public void A01()
		{ TT1 = ReadField("ilosc_1"); }

		public void A03()
		{
			R = ReadFieldPanel("PRO01ZAMN1", "id_mg_zam_rejestry");
			SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
			SqlAddParameter("id_r", R[0]);
			SqlOpenQuery();
			TR = ReadSelect();
			// Registers whose rejestr code is "STA" skip the recalculation entirely.
			if (TR[0] != "STA")
			{
				TT2 = ReadField("ilosc_1", "id_mg_jmiar", "x_1");
				if (!Equals(TT1[0], TT2[0]))
				{
					if (!IsEmpty(TT2[0]))
					{
						SqlSetCommand(" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text)");
						SqlAddParameterT<string>("_i", TT2[0]);
						SqlAddParameterT<string>("_jm", TT2[1]);
						SqlAddParameterT<string>("_x", TT2[2]);
						SqlOpenQuery();
						D = ReadSelect();
						SaveField("ilosc", D[0]);
					}
				}
			}
		}
	}
}
