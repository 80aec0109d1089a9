/*
 * Adds a "D" row and an "N" row built from the same t1 fields, then stores t1[0] in keyV.
 */
namespace QualaTro.Report.S1.StWydruki2
{
    using QualaTro.Algor;
    
    
    public partial class TABAMORT : ReportBase
    {
        
        public void A01()
        {
            // With a count below one, neither row is added and keyV keeps its previous value.
            if ((this.TablCount(t1) < 1)) {
                return;
            }
            this.DTVAdd("D", t1[0], t1[1], t1[14], t1[16], ToString(t1[17]), ToString(t1[18]), t1[19], t1[20], t1[21], t1[22], t1[23], t1[24], t1[25], t1[26], t1[27], t1[28], t1[29], t1[30], t1[31], t1[32], t1[33], t1[34], t1[35], t1[36], t1[37], t1[38], t1[39], ToString(t1[9]), ToString(t1[4]));
            // Same field order as the "D" row, except t1[22] and t1[27] become 0 and t1[19] and
            // t1[23] go through ToString.
            this.DTVAdd("N", t1[0], t1[1], t1[14], t1[16], ToString(t1[17]), ToString(t1[18]), ToString(t1[19]), t1[20], t1[21], 0, ToString(t1[23]), t1[24], t1[25], t1[26], 0, t1[28], t1[29], t1[30], t1[31], t1[32], t1[33], t1[34], t1[35], t1[36], t1[37], t1[38], t1[39], ToString(t1[9]), ToString(t1[4]));
            // Set only after both rows are added.
            this.keyV = t1[0];
        }
    }
}
