/*
 * Clears the trailing slots of three twelve-slot groups in the inherited ta array according to
 * mca, then writes each group's sum into the slot just before it. The groups are ta[4..15],
 * ta[18..29] and ta[32..43], with totals in ta[3], ta[17] and ta[31]. The clearing must come first
 * so cleared slots drop out of the sums.
 */
using QualaTro.Algor;




namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : QualaTro.Algor.ReportBase
    {
        public void A71()
        {
            // Slot 4+k of each group is cleared when mca is k or less, so only the first mca slots
            // keep their values. Slots 4, 18 and 32 are never cleared, even when mca is zero or
            // negative, and an mca of 12 or more clears nothing.
            if (mca<12)
            {
                ta[15] = 0M;
                ta[29] = 0M;
                ta[43] = 0M;
            } 
            if (mca<11)
            {
                ta[14] = 0M;
                ta[28] = 0M;
                ta[42] = 0M;
            } 
            if (mca<10)
            {
                ta[13] = 0M;
                ta[27] = 0M;
                ta[41] = 0M;
            } 
            if (mca<9)
            {
                ta[12] = 0M;
                ta[26] = 0M;
                ta[40] = 0M;
            } 
            if (mca<8)
            {
                ta[11] = 0M;
                ta[25] = 0M;
                ta[39] = 0M;
            } 
            if (mca<7)
            {
                ta[10] = 0M;
                ta[24] = 0M;
                ta[38] = 0M;
            } 
            if (mca<6)
            {
                ta[9] = 0M;
                ta[23] = 0M;
                ta[37] = 0M;
            } 
            if (mca<5)
            {
                ta[8] = 0M;
                ta[22] = 0M;
                ta[36] = 0M;
            } 
            if (mca<4)
            {
                ta[7] = 0M;
                ta[21] = 0M;
                ta[35] = 0M;
            } 
            if (mca<3)
            {
                ta[6] = 0M;
                ta[20] = 0M;
                ta[34] = 0M;
            } 
            if (mca<2)
            {
                ta[5] = 0M;
                ta[19] = 0M;
                ta[33] = 0M;
            }
            // For example, mca 3 clears slots 7 to 15, so ta[3] becomes ta[4]+ta[5]+ta[6].
            ta[3] = ta[4] + ta[5] + ta[6] + ta[7] + ta[8] + ta[9] + ta[10] + ta[11] + ta[12] + ta[13] + ta[14] + ta[15];
            ta[17] = ta[18] + ta[19] + ta[20] + ta[21] + ta[22] + ta[23] + ta[24] + ta[25] + ta[26] + ta[27] + ta[28] + ta[29];
            ta[31] = ta[32] + ta[33] + ta[34] + ta[35] + ta[36] + ta[37] + ta[38] + ta[39] + ta[40] + ta[41] + ta[42] + ta[43];
        }
    }
}
