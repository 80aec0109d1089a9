/*
 * Builds a case-insensitive regex filter on symbol and nazwa from two tool-strip values, then
 * passes it to GridSelect over ka_kzis.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class SLKZIS__symbol : AlgorBase
    {
        public void A05()
        {
            _symbol = GetToolStripValue( "SLKZIS", "SLKZIS__symbol" );
            _nazwa = GetToolStripValue( "SLKZIS", "SLKZIS__nazwa" );

            // Each filled value adds its own condition, and the two are joined by and.
            if ( Length( _symbol ) > 0 )
            {
                if ( Length( _nazwa ) > 0 )
                {
                    wh = " symbol::text~*'" + EscapeLiteral( _symbol ) + "'::text and nazwa::text~*'" + EscapeLiteral( _nazwa ) + "'::text ";
                }
                else
                {
                    wh = " symbol::text~*'" + EscapeLiteral( _symbol ) + "'::text ";
                }
            }
            else if ( Length( _nazwa ) > 0 )
            {
                wh = " nazwa::text~*'" + EscapeLiteral( _nazwa ) + "'::text ";
            }
            else
            {
                // With both values empty, the condition true leaves the rows unrestricted.
                wh = " true\t";
            }

            GridSelect( " * ", " ka_kzis ", wh, "", "", "", " symbol ");
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside the quoted literal.
        /// </summary>
        private static string EscapeLiteral( object value )
        {
            return Convert.ToString( value ).Replace( "'", "''" );
        }
    }
}
