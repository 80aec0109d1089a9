using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR01PZ2_ilosc: AlgorBase
	{
		public OR01PZ2_ilosc()
		{
		}

		public void A03()
		{
			
			T = ReadField2("ilosc","id_table");

			SqlSetCommand(@" SELECT coalesce(sum(ilosc),0) FROM mg_velsavik_pozycje WHERE id_mg_zam_wlasne_poz=:_id AND opera='1' ");
			SqlAddParameterT<long>("_id",T[1]);
			SqlOpenQuery();
			R = ReadSelect();

			SqlSetCommand(@" SELECT coalesce(sum(ilosc),0) FROM mg_zam_wlasne_poz WHERE id=:_id");
			SqlAddParameterT<long>("_id",T[1]);
			SqlOpenQuery();
			R1 = ReadSelect();
			
			// Receipts already booked plus the new quantity must not exceed the ordered amount;
			// the capped quantity is saved in the field, e.g. ordered 10, received 7, entered 5 gives 3.
			if ((T[0] + R[0]) > R1[0]){il = R1[0] - R[0]; SaveField("ilosc", il);}
		}
	}
}
