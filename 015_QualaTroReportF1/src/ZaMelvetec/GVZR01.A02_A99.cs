/*
 * Adds two report steps: A02 stores a table built from a fixed array in tp, then calls DTVDru; A99
 * sets x.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class GVZR01 : ReportBase
    {
        public void A02()
        {
            // All 14 entries are -1 except 1, 2, 3 and 4 at zero-based positions 7, 8, 10 and 11.
            base.tp = base.Tabl( new object[] { -1, -1, -1, -1, -1, -1, -1, 1, 2, -1, 3, 4, -1, -1 } );



            base.DTVDru( "VATKONTR", "p02", "tp" );



        }

        public void A99()
        {
            x = 1;
        }




    }
}
