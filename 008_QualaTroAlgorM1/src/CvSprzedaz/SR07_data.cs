/*
 * Reads the document's data field and shows a warning when its year or month differs from rokKal
 * and mcKal.
 */
using System.Windows.Forms;

using QualaTro.Algor.M1;

#pragma warning disable 108

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR07_data : AlgorBase
	{
		public void A02()
		{
			TGr = (object[])ReadField("data");
			r = rokKal;
			m = mcKal;
			rg = Year(ToString(TGr[0]));
			mg = Month(ToString(TGr[0]));

			if (r != rg || m != mg)
				ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", "Sprzedaż", 0, 2);
		}
	}
}
