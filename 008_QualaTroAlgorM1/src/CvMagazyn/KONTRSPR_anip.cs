/*
 * A05 passes the name KONTRSPR_askrot and the value 5 to the inherited RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class KONTRSPR_anip : AlgorBase
	{
	   public void A05() { RunAlgor("KONTRSPR_askrot", 5); }
	}
}
