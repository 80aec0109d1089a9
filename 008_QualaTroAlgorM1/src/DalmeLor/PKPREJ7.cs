
/*
 * A32 refreshes the grid named PKPREJ7, which matches this class's name.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPREJ7 : AlgorBase
	{
		public void A32()
		{
			GridRefresh("PKPREJ7");
		}
	}
}
