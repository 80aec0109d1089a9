/*
 * Recomputes field ilosc through produkcja.zamowienie_licz_ilosc when x_1 differs from the value
 * A01 saved in TT1, so A01 must run first.
 */
#pragma warning disable 1591
namespace QualaTro.Algor.M1.TorneVex
{

    public class PRO01ZZAM2_x_1 : AlgorBase
    {

        public void A01()
        {
			TT1 = ReadField("x_1");
	
		}
	
        public void A03()
        {
			R = ReadFieldPanel("PRO01ZZAM1","id_mg_zam_rejestry");
			SqlSetCommand(@" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
			SqlAddParameter("id_r",R[0]);
			SqlOpenQuery();
			TR = ReadSelect();
			// Register code STA skips the recalculation.
			if (TR[0] != "STA")
			{
				TT2 = ReadField("ilosc_1","id_mg_jmiar","x_1");
				// TT2 holds ilosc_1, id_mg_jmiar and x_1 in that order, so index 2 is the current
				// x_1.
				if (!Equals(TT1[0], TT2[2]))
				{
					if (!IsEmpty(TT2[0]))
					{
						if (!IsEmpty(TT2[2]))
						{
							SqlSetCommand(@" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text) ");
							SqlAddParameterT<string>("_i",TT2[0]);
							SqlAddParameterT<string>("_jm",TT2[1]);
							SqlAddParameterT<string>("_x",TT2[2]);
							SqlOpenQuery();
							D = ReadSelect();
							SaveField("ilosc",D[0]);
						}
					}
				}
			}
		}
	
    }

}
#pragma warning restore 1591
