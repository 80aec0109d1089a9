/*
 * Asks the base class to refresh its grid, passing this class's identifier string.
 */
namespace QualaTro.Algor.P1.GalroNix
{
    public class PN01SZFSS : AlgorBase
    {
        public void A01()
        {
            base.GridRefresh( "PN01SZFSS" );
        }
    }
}
