/*
 * Validates field pdz27's first element by looking it up in Slownik1.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
	///////////////////////////////////////////////////////////////////////
	// HR04V2BZ_pdz27
	//
	public class HR04V2BZ_pdz27 : AlgorBase
	{
		public void A02()
		{
		T = (object[]) ReadField2("pdz27");

		s = DTVRead( "Slownik1",
			ToString( T[ 0 ] ),
			2 );

		// True only when both convert to equal integers.
		result = (
			bool)( ToInt( s ) == ToInt( T[ 0 ] ) );

		}
	}//class 
}//namespace
