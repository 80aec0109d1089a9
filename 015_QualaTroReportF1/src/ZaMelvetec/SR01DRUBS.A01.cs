/*
 * Resets x and y to zero, then runs one KS01DRUB algorithm chosen from rodz_naklejki and whether
 * st is empty.
 */
using System; using System.Collections.Generic; using System.IO; using System.Drawing; using QualaTro; using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class SR01DRUBS: ReportBase
    {
        public void A01()
        {
            y = 0;
            x = 0;
            // For values 1 to 3, a non-empty st selects 2n and an empty st selects 1n; for
            // example, value 2 with st set runs 22.
            if( ToString( rodz_naklejki ) == "1" ) { if( !IsEmpty( st ) ) RunAlgor( "KS01DRUB", 21 ); else RunAlgor( "KS01DRUB", 11 ); }
            if( ToString( rodz_naklejki ) == "2" ) { if( !IsEmpty( st ) ) RunAlgor( "KS01DRUB", 22 ); else RunAlgor( "KS01DRUB", 12 ); }
            if( ToString( rodz_naklejki ) == "3" ) { if( !IsEmpty( st ) ) RunAlgor( "KS01DRUB", 23 ); else RunAlgor( "KS01DRUB", 13 ); }
            // Value 4 ignores st; any other value runs no algorithm.
            if( ToString( rodz_naklejki ) == "4" ) RunAlgor("KS01DRUB", 43 );
        }
    }
}
