/*
 * A16 reads the rok and ksiegi panel fields and saves each, in that order, as a view value.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	//публичный
	public class KS01STAN : AlgorBase
	{
		public void A16()
		{
			T = ReadFieldPanel("KS01STAN", "rok", "ksiegi");
			SaveView(":KP05ROK", T[0]);
			SaveView(":KP05KSIEGI", T[1]);
		}
	}
}
