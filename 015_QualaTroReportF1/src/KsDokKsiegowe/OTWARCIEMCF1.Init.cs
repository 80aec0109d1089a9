/*
 * Sets up a report's layout by overriding ReportBase.Init. It calls Rtf thirteen times for each of
 * nine string keys, p00 to p04 and n00 to n03, then sets margins and a scale, and makes separator,
 * FormatRow and border calls for some of those keys. The keys are what link the two phases: every
 * later call names a key that was first given to Rtf above. The p keys and n keys form two
 * parallel groups with mostly matching settings, and p04 repeats p01's settings in red.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class OTWARCIEMCF1 : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing; all of its effect comes through the inherited calls
        /// it makes. Each Rtf call gets a key, a second-argument string, a font, an alignment, a
        /// flag and three KnownColor values. Calls with the same key sit together in one run, so
        /// the order within a run is the order in which that key receives its thirteen entries.
        /// Inserting, removing or reordering one line changes which entry every later call under
        /// that key lines up with.
        /// </summary>
        public override void Init()
        {
            // The p00 run is the only p group that uses Arial8 with the flag set to true. Its
            // second arguments are not uniform: "5X", three "6X", four "8X", "7X", then four "5X".
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 uses Arial13Bold with the flag false. Its thirteen second arguments are six
            // "5X", one "36X" and six "5X". Only the first entry is left-aligned and only the
            // eighth is right-aligned, while p04 and n01 keep the same second-argument pattern.
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This seventh entry is the only one in the p01 run whose second argument is "36X".
            // The same position in p04 and n01 also carries "36X".
            Rtf("p01", "36X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This eighth entry uses Alignment.Right, which is the one right-aligned entry in p01.
            // p04 and n01 repeat this at the same position.
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 and p03 are identical except for their key. Each uses Arial9 with the flag false
            // and centred alignment, with second arguments of five "5X", then "4X", "8X" and six
            // "5X".
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth entry in p02 is the "4X" entry and the seventh is "8X". The same positions
            // hold these values in p03, n02 and n03.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats the p02 run entry for entry. Its borders later cover the range 1 to 13
            // instead of p02's 1 to 6.
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 matches p01 in every argument except two colours: KnownColor.Red replaces Black
            // in the first two colour positions, and the third stays White. The first entry is
            // again left-aligned and the eighth right-aligned.
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "36X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // n00 is the counterpart of p00. It keeps Arial8, centred alignment and the flag set
            // to true, but its second arguments are twelve "4X" and one "3X" rather than the mixed
            // 5X to 8X values in p00.
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The twelfth n00 entry is the only "3X" value in the n00 run.
            Rtf("n00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 follows p01's second-argument pattern, six "5X", "36X", six "5X", including
            // Alignment.Right on the eighth entry. Unlike p01, its first entry is centred rather
            // than left-aligned.
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "36X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "5X", Fonts.Arial13Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n02 has the same arguments as p02 apart from the key. Only its later border range of
            // 1 to 8 differs from p02's 1 to 6.
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n03 has the same arguments as p03 apart from the key. Its later border range is 1 to
            // 11, whereas p03 uses 1 to 13.
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Called once, after all Rtf calls, with the integer arguments 1, 5, 5 and 2. None of
            // the keys is passed here.
            MarginesInit(1, 5, 5, 2);

            // Called once with 1 and 95, between the margin call and the per-key formatting calls.
            // It takes no key argument.
            Skala(1, 95);

            // SeparatorBeforeFirstColumn is called for p01 to p04 but not p00, and later for n01
            // to n03 but not n00. As a result, the two Arial8 groups with the flag set to true
            // receive no separator, FormatRow or border call at all.
            SeparatorBeforeFirstColumn("p01");
            SeparatorBeforeFirstColumn("p02");
            SeparatorBeforeFirstColumn("p03");
            SeparatorBeforeFirstColumn("p04");

            // FormatRow gets the same arguments for every p and n key except the second argument.
            // That argument is 0 for p01, p04 and n01, the groups whose eighth entry is
            // right-aligned, and 4 for p02, p03, n02 and n03. Every call passes Fonts.CourierNew12
            // and KnownColor.Black, even though the entries above use Arial fonts.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 and p03 both pass 4 as the second argument. Changing it here without changing
            // p03 would make the two otherwise identical groups differ.
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p01 and p04 call TopBorder and BottomBorder with the key alone. p02 and p03 pass an
            // extra pair of integers, and each pair is the same for the top and bottom call on one
            // key.
            TopBorder("p01");
            BottomBorder("p01");
            // p02 passes the pair 1 and 6. For example, keeping it in step with p03 would mean
            // changing it to 13, the pair p03 uses, which also equals the thirteen Rtf entries
            // registered for each key.
            TopBorder("p02", 1, 6);
            BottomBorder("p02", 1, 6);
            // p03 passes 1 and 13, the widest pair used in this method. Its upper value equals the
            // number of Rtf calls made for p03.
            TopBorder("p03", 1, 13);
            BottomBorder("p03", 1, 13);
            // p04 gets key-only borders like p01, matching the way its Rtf run copies p01's
            // layout.
            TopBorder("p04");
            BottomBorder("p04");

            // The n group repeats the p group's sequence of separator, then FormatRow, then top
            // and bottom borders. Keeping the same order means both groups receive their calls in
            // matching steps.
            SeparatorBeforeFirstColumn("n01");
            SeparatorBeforeFirstColumn("n02");
            SeparatorBeforeFirstColumn("n03");

            // The second arguments are 0 for n01 and 4 for n02 and n03, the same values used for
            // p01, p02 and p03. The other arguments are unchanged.
            FormatRow("n01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // n01 receives key-only borders, as p01 does.
            TopBorder("n01");
            BottomBorder("n01");
            // n02 uses the pair 1 and 8, where its p counterpart p02 uses 1 and 6. This is one of
            // the few places where the n group's settings differ from the p group's.
            TopBorder("n02", 1, 8);
            BottomBorder("n02", 1, 8);
            // n03 uses the pair 1 and 11, where p03 uses 1 and 13. This is the last call in Init.
            TopBorder("n03", 1, 11);
            BottomBorder("n03", 1, 11);
        }
    }
}
