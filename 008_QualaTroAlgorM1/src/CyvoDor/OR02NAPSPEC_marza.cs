/*
 * Adds the marza percentage to cena_obl and saves the sum to cena1, only when both values are
 * nonzero.
 */
using System.Windows;
    using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC_marza : AlgorBase
    {

	public void A03()
	{
	
	    TGrid = ( object[] ) ReadField2( "cena_obl", "marza" );
            TGridM = ( object[] ) ReadFieldMaster( "id_mg_cennik" );
	//** Obliczenie ceny marza
	if( TGrid[ 0 ] != 0m )
	    {
	    if( TGrid[ 1 ] != 0m )
		{
		// Only the percentage share is rounded to two places, e.g. 100 and 15 give 100 + 15.00 =
		// 115.00.
		cena_m = TGrid[ 0 ] + Round( ( TGrid[ 0 ] * TGrid[ 1 ] ) / 100m, 2 );
		SaveField( "cena1", cena_m );
		} // if marza
	    }

	}
    }
}
