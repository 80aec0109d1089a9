/*
 * Advances lp, then passes it with "p03" and chosen t entries to DruY, where T3[0] decides the
 * last three.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class BWP07DRU : ReportBase
    {
        public void A01()
        {
            lp = lp + 1 ;
            // For "MM-", the last three slots take t[8], t[9] and an empty string instead of t[3],
            // t[4], t[5].
            if ( T3[0] == "MM-" )
            {
                DruY(this,"p03",lp,t[0],t[1],t[6],t[7],t[2],t[8],t[9],"");
                return ;
            }
            DruY(this,"p03",lp,t[0],t[1],t[6],t[7],t[2],t[3],t[4],t[5]);
        }
    }
}
