/*
 * Refreshes a grid via the inherited GridRefresh, passing "TR01A", the class's own name.
 */
using QualaTro.Algor;




namespace QualaTro.Algor.S1.AvSrodki
{
	public class TR01A : AlgorBase
	{

		public void A32()
		{
			base.GridRefresh("TR01A");
		}


	}
}
