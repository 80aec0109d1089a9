/*
 * Recomputes the order's ilosc field with the database function produkcja.zamowienie_licz_ilosc
 * when ilosc_1 has changed between A01 and A03, using the register selected on the PRO01ZAM10
 * panel.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO01ZAM20_ilosc_1 : AlgorBase
	{
		public void A01()
		{
			TT1 = (object[])ReadField(new string[1] { "ilosc_1" });
		}

		public void A03()
		{
			R = (object[])ReadFieldPanel(new string[2] { "PRO01ZAM10", "id_mg_zam_rejestry" });
			SqlSetCommand(" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
			SqlAddParameter("id_r", R[0]);
			SqlOpenQuery();
			TR = (object[])ReadSelect();
			if (TR[0] != "STA")
			{
				TT2 = (object[])ReadField(new string[3] { "ilosc_1", "id_mg_jmiar", "x_1" });
				// TT1 is only set in A01, so A01 must run before A03; an unchanged ilosc_1 skips
				// the recalculation.
				if (!Equals(TT1[0], TT2[0]))
				{
					// An empty new quantity leaves ilosc as it is.
					if (!IsEmpty(TT2[0]))
					{
						SqlSetCommand(" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text) ");
						SqlAddParameterT<string>("_i", TT2[0]);
						SqlAddParameterT<string>("_jm", TT2[1]);
						SqlAddParameterT<string>("_x", TT2[2]);
						SqlOpenQuery();
						D = (object[])ReadSelect();
						SaveField("ilosc", D[0]);
					}
				}
			}
		}
	}
}
