/*
 * Prints one row from t2, then adds t2 into the running table t3.
 */
namespace QualaTro.Report.M1.MgZestfakt
{
    using System.Drawing.Printing;
    using QualaTro.Algor;

    public partial class FASR03 : ReportBase
    {
 
        public void A02 ()
        {
        // An empty t2[1] picks the "p02" labelled total layout, which uses only columns 9, 13 and
        // 15.
        if (t2[1] ==  "" )
        {
                DruP ("p02", "", "", "", "",  "" ,  "" , "Razem dokument", "", "", t2[9], "", "", "", t2[13] , "" , t2[15] );
          }
        else

        {

            DruP ("p20", t2[0] , t2[1], t2[2], t2[17], t2[16], t2[18], t2[19], "", t2[20], t2[9] , "" , "" , "" , t2[13] , "", t2[15] );
        }
        lp_2 = 0;
        // The first call copies t2 to start t3; later calls add t2 onto it.
        if (lp_3 == 0)

            t3 = TablCopy (t2);
        else

            t3 = TablSum (t3, t2);
        // lp_3 counts the rows added into t3.
        lp_3+= 1;

            }
        }
}
