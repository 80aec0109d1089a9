/*
 * Copies a changed header reservation date onto all item rows of the same order, asking first if
 * some items already have a date; A01 must run before A03 so TT1 holds the earlier value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CyvoDor
{
	public class OR01_d_rezerwacji : AlgorBase
	{
		public void A01()
		{
			TT1 = (object)(object[])ReadField(new string[] { "d_rezerwacji" });
		}
		public void A03()
		{
			TT2 = (object)(object[])ReadField(new string[] { "d_rezerwacji", "id" });
			// Index 0 is the date in both arrays; TT2[1] is the order id bound as id_zam.
			if (!Equals(TT1[0], TT2[0]))
			{
				if (!IsEmpty(TT2[0]))
				{
					SqlSetCommand(" select exists (select 1 from mg_zam_wlasne_poz where d_rezerwacji_poz is not null and id_mg_zam_wlasne=:id_zam) ", 0);
					SqlAddParameterT<long>("id_zam", TT2[1]);
					SqlOpenQuery(0);
					EXI = (object)(object[])ReadSelect(0);
					// The prompt appears only when some item already has a date.
					if (((bool)((EXI[0])) == true))
					{
						k = ShowM("Czy zmienić datę planowanej dostawy na  wszystkich pozycjach danego zamówienia ?", "Komunikat", 4, 1);
						// Any answer other than 6 leaves item dates unchanged.
						if (!((bool)((k) == (6))))
						{
							return;
						}
					}
					// Overwrites every item of the order, including those whose date was null.
					SqlSetCommand(" update mg_zam_wlasne_poz set d_rezerwacji_poz=:data::date where id_mg_zam_wlasne=:id_zam ", 0);
					SqlAddParameterT<long>("id_zam", TT2[1]);
					SqlAddParameterT<DateTime>("data", TT2[0]);
					SqlOpenQuery(0);
					N = (object)(object[])ReadSelect(0);
				}
			}
		}
	}
}
