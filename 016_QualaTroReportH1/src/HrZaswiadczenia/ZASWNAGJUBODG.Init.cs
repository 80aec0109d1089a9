/*
 * Init overrides a ReportBase method and configures the report only through calls to inherited
 * helpers; the class keeps no state of its own. It first registers seven Rtf entries under each of
 * the keys p00 to p06. Each entry passes a size string, a font, an alignment, a flag and three
 * colours. It then calls Rozmiar, marks three keys with SeparatorBeforeFirstColumn, and passes p01
 * to p06 to FormatRow, TopBorder and BottomBorder with per-key integers. Key p00 is registered
 * with Rtf but is never passed to FormatRow or to either border call.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUBODG : ReportBase
    {
        /// <summary>
        /// Every key is a repeated string literal: p00 to p06 each appear in the Rtf block and
        /// again in the settings calls below, so renaming a key means changing it at each of its
        /// calls.
        /// </summary>
        public override void Init()
        {
            // No column index is passed, so entries under one key differ only by call order; the
            // last three p00 calls are identical and are told apart only by position. p00 is the
            // only key with Brown as the first two colours, and its numeric size prefixes sum to
            // 86 (3+38+12+18+5+5+5).
            this.Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "38X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "12X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "18X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);

            // p01, p02, p05 and p06 share the size strings 5X, 30X, 11X, 16X, 6X, 6X, 6X, whose
            // prefixes sum to 80. In p01 the flag argument is false only for the fifth and sixth
            // entries, while p02 passes true for all seven.
            this.Rtf("p01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "30X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "11X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "16X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "30X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 is the only key with a Z size string in its third entry (45Z), and the only key
            // with a bold font, on its second entry. Its prefixes sum to 110 (5+29+45+15+6+5+5).
            // Only its first and fifth entries have a real alignment; the rest pass None.
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "29X", Fonts.CourierNew10Bold, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "45Z", Fonts.CourierNew10, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "15X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 replaces the second size with 41Z, which raises its prefix sum to 91. It
            // right-aligns entries two to four and centres the last three.
            this.Rtf("p04", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "41Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "11X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "16X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p05", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "30X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "11X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "16X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 passes false as the flag for its first three entries and true for the last four,
            // whereas p05 passes true for all seven.
            this.Rtf("p06", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "30X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "11X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "16X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // Rozmiar is called once, with zeros, before any per-key setting. Only p00, p03 and
            // p06 are given to SeparatorBeforeFirstColumn, each with false.
            this.Rozmiar(0,0);
            this.SeparatorBeforeFirstColumn("p00",false);
            this.SeparatorBeforeFirstColumn("p03",false);
            this.SeparatorBeforeFirstColumn("p06",false);
            // The second argument differs per key (2, 1, 0, 2, 1, 4 for p01 to p06). The last two
            // integers are 3,3 for p01 and p02 and 2,2 for p03 to p06. Font and colour are the
            // same for all six keys.
            this.FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p03",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p04",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p05",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            this.FormatRow("p06",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            // Each key from p01 to p06 gets a TopBorder and BottomBorder pair whose first four
            // integers match, and BottomBorder adds a trailing 0. The fourth integer equals the
            // last FormatRow integer for the same key: 3 for p01 and p02, 2 for the rest.
            this.TopBorder("p01",0,7,2,3,KnownColor.Black);
            this.BottomBorder("p01",0,7,2,3,0,KnownColor.Black);
            this.TopBorder("p02",0,7,2,3,KnownColor.Black);
            this.BottomBorder("p02",0,7,2,3,0,KnownColor.Black);
            // p03 is the only key whose second border integer is 0 instead of 7, matching its 0 in
            // FormatRow.
            this.TopBorder("p03",0,0,1,2,KnownColor.Black);
            this.BottomBorder("p03",0,0,1,2,0,KnownColor.Black);
            this.TopBorder("p04",0,7,1,2,KnownColor.Black);
            this.BottomBorder("p04",0,7,1,2,0,KnownColor.Black);
            this.TopBorder("p05",0,7,1,2,KnownColor.Black);
            this.BottomBorder("p05",0,7,1,2,0,KnownColor.Black);
            this.TopBorder("p06",0,7,1,2,KnownColor.Black);
            this.BottomBorder("p06",0,7,1,2,0,KnownColor.Black);
        }
    }
}
