/*
 * A00 fills form fields with defaults: the S71 register label read from mg_rejestry, year,
 * two-digit month, today's date as both date and term, and fixed text values; A01 calls
 * Edytuj(true).
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class SR01FAK4 : AlgorBase
	{
		public void A00()
		{
			r = rokKal;
			// Pads the month to two characters with a leading zero, so 3 becomes "03".
			m = mcKal; m = PadLeft(ToString(m), 2, "0");
			d = DataNowS("yyyy-MM-dd");
			SqlSetCommand(@" SELECT rejestr||' '||coalesce(nazwa,'') FROM mg_rejestry WHERE rejestr='S71' ");
			SqlOpenQuery(); TP = ReadSelect();
			// Only runs when the query returned a row; otherwise _id_rej is not set here.
			if (IsSelect) SetValue("_id_rej", ToString(TP[0]));
			SetValue("_rok", ToString(r));
			SetValue("_mc", ToString(m));
			SetValue("_data", ToString(d));
			SetValue("_spzap", ToString("P Przelew"));
			SetValue("_termp", ToString(d));
			SetValue("_nb", ToString("Brutto"));
		}

		public void A01()
		{
			Edytuj(true);
		}
	}
}
