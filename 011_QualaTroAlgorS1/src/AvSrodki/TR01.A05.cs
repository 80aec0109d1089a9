/*
 * Part of TR01 whose A05 only calls A03 and adds nothing.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.S1.AvSrodki
{
	public partial class TR01 : AlgorBase
	{
		public void A05()
		{
			A03 ();
		}
	}
}
