/*
 * Checks field pdz26's first element against its own entry in Slownik1.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
	///////////////////////////////////////////////////////////////////////
	// HR04V2BZ_pdz26
	//
	public class HR04V2BZ_pdz26 : AlgorBase
	{
		public void A02()
		{
		T = (object[]) ReadField2("pdz26");

		s = DTVRead( "Slownik1",
			ToString( T[ 0 ] ),
			2 );

		// ToInt on both sides compares integers, not strings.
		result = (
			bool)( ToInt( s ) == ToInt( T[ 0 ] ) );

		}
	}//class 
}//namespace
