/*
 * As in KONTRSPR_anip, A05 hands KONTRSPR_askrot and 5 to the inherited RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class KONTRSPR_anumer : AlgorBase
	{
	   public void A05() { RunAlgor("KONTRSPR_askrot", 5); }
	}
}
