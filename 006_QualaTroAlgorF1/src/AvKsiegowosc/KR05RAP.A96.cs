/*
 * Substitutes placeholders in TL[2] from T, then uses TL[0], TL[1] and the finished TL[2] in
 * column and combo calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR05RAP : AlgorBase
    {
        public void A96()
        {
            // Placeholder ":subi" takes T[i+2], so ":sub1" gets T[3] and ":sub8" gets T[10].
            for (int i = 1; i <= 8; i++)
            {
                zam = ":sub" + i.ToString();
                if (this.Contains(TL[2], zam))
                {
                    TL[2] = this.Replace(TL[2], zam, T[i + 2]);
                }
            }
            this.HideColumn(TL[0], false);
            this.TextColumn(TL[0], TL[1]);
            this.GridSetComboSelect(TL[0], TL[2]);
        }
    }
}
