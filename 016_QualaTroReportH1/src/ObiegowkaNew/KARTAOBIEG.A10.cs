/*
 * Picks two heading rows for a table by testing fields of t in a fixed order, passing DruP a row
 * key and column captions; the first match wins.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.ObiegowkaNew
{
	public partial class KARTAOBIEG : ReportBase
	{
		public void A10()
		{
			// This test comes first, so this layout applies whatever t[9] holds.
			if( t[15] == "Stukarka obramowanie" )
			{
				DruP( "b21" , "Numer" , "Wymiar" , "Wymiar" , "Suma " );
				DruP( "b22" , "     " , "klient" , "prod." , "płask." );
			}
			else if( ( t[15] == "Stół" ) && ( t[33] == 6 ) )
			{
				// Reached only when t[33] is 6.
				DruP( "b21" , "Numer" , "Wymiar" , "Wymiar" , "Suma " );
				DruP( "b22" , "     " , "klient" , "prod." , "bortnic" );
			}
			else if( ( t[9] == "Kraty wciskane" ) && ( t[15] == "Stukarka nośne" ) )
			{
				// The captions "  Noś" and "ne  " fall over adjacent columns and read together as
				// one heading.
				DruP( "p21" , "Numer" , "Wymiar" , "Ilość   " , "  Noś" , "ne  " , "Oczko" , "Ilość" , "Końc. L  " , "Końc. B  " , "Uwagi" );
				DruP( "p22" , "     " , "L x B " , "krat/mat" , "ilość" , "suma" , "     " , "łącz." , "międzyos." , "międzyos." , "  " );
			}
			else if( ( t[9] == "Stopnie wciskane" ) && ( t[15] == "Stukarka nośne" ) )
			{
				DruP( "p21" , "Numer" , "Wymiar" , "Ilość     " , "  Noś" , "ne  " , "Oczko" , "Ilość" , "Końc. L  " , "Końc. B  " , "Uwagi" );
				DruP( "p22" , "     " , "L x B " , "stopni/mat" , "ilość" , "suma" , "     " , "łącz." , "międzyos." , "międzyos." , "  " );
			}
			else if(
				Contains( t[9] , "zgrzewane" ) )
			{
				// This is a substring test placed after the exact-text tests, so those take
				// priority.
				DruP( "k21" , "Numer" , "Wymiar" , "Ilość" , "Wymiar" , "Uwagi" );
				DruP( "k22" , "     " , "prod. " , "     " , "klient" , "     " );
			}
			else
			{
				// Any other combination gets this three-column layout.
				DruP( "d21" , "Numer" , "Towar" , "Ilość" );
				DruP( "d22" , "     " , "     " , "     " );
			}
		}
	}
}
