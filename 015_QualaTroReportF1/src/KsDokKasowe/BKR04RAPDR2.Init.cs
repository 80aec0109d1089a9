/*
 * Sets up the layout of report BKR04RAPDR2 through one Init override that is a fixed run of helper
 * calls, with no branches, loops or data reads, so its result depends only on the literals written
 * here. Rows are named by short string keys. Each Rtf call pairs a key with a column spec, a font,
 * an alignment, a flag and three colors. The calls after the Rtf block (Skala,
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder, BottomBorder) refer back to those same keys,
 * and every key they use is first given Rtf calls above.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR2 : ReportBase
    {
        #region Init
        /// <summary>
        /// Runs every call unconditionally and in the order written: first all Rtf groups, then
        /// Skala, then the separator, row-format and border settings. A key renamed in an Rtf group
        /// must also be renamed in each later call that names it, because the keys are plain string
        /// literals repeated by hand.
        /// </summary>
        public override void Init()
        {
            // Group p00 has nine calls. It and its twin P00 are the only groups whose first two
            // colors are Red; every other group uses Black, Black, White.
            Rtf("p00", "3X" , Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "15X", Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "17X", Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            // These two entries use the pattern "## ### ###.##". The p03, p04 and P03 groups use
            // "##### ### ##0.00" instead, so a change to one pattern does not carry over to the
            // other.
            Rtf("p00", "## ### ###.##", Fonts.Arial9, Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "## ### ###.##", Fonts.Arial9, Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("p00", "13X", Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );

            // Group p01 has nine calls with the same column specs, in the same order, as p02 (3X,
            // 18X, 19X, 1X, 4X, 6X, 14X, 14X, 15X). They differ only in the first three alignments
            // and in one flag.
            Rtf("p01", "3X" , Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "18X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "19X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "4X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "14X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "14X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p01", "15X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );

            // Here p02 differs from p01: 3X is TopCenter instead of TopRight, 18X and 19X are
            // TopRight instead of TopCenter, and 18X has its flag set to false. Its last six calls
            // match p01 exactly.
            Rtf("p02", "3X" , Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "18X", Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "19X", Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "4X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "14X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "14X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p02", "15X", Fonts.Arial9          , Alignment.TopCenter   , true , KnownColor.Black, KnownColor.Black, KnownColor.White );

            // Group p03 is the only place besides P03 that uses CourierNew8, on its 19Z and 22Y
            // entries, and the only place besides P03 that uses Z or Y specs within a nine-call
            // group. P03 repeats these nine calls argument for argument.
            Rtf("p03", "3X" , Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "19Z", Fonts.CourierNew8     , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "22Y", Fonts.CourierNew8     , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "4X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            // The two numeric-pattern entries and the trailing 15X use TopJustify here, whereas
            // p00 right-aligns its numeric entries.
            Rtf("p03", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("p03", "15X", Fonts.Arial9          , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );

            // In group p04 the flag is false on the first five calls and on the last, and true
            // only on the sixth, seventh and eighth calls. The third call is the only one in all
            // the groups that uses Arial9Bold.
            Rtf("p04", "3X" , Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "16X", Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "16X", Fonts.Arial9Bold      , Alignment.TopJustify  , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "1X" , Fonts.Arial9          , Alignment.TopLeft     , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "4X" , Fonts.Arial9          , Alignment.TopLeft     , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "4X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White  );
            Rtf("p04", "15X", Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White  );

            // Group n01 has just two calls, both Arial10 and TopRight, with the wide 59Y spec as
            // its second entry.
            Rtf("n01", "8X" , Fonts.Arial10         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n01", "59Y", Fonts.Arial10         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            // Groups n02 and n03 each have five Arial10 calls with the same last four specs (14X,
            // 12X, 20X, 14X). n02 starts with 7X and justifies its 20X entry, while n03 starts
            // with 15X and centres every entry.
            Rtf("n02", "7X" , Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n02", "14X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n02", "12X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n02", "20X", Fonts.Arial10         , Alignment.TopJustify  , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n02", "14X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            // Every n03 entry is TopCenter with the flag false. No FormatRow call follows for n03,
            // unlike n01 and n02.
            Rtf("n03", "15X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n03", "14X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n03", "12X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n03", "20X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("n03", "14X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            // P00 repeats p00 call for call under a separately written key that differs from it
            // only in letter case. Editing one group leaves the other as it was, so the two match
            // only as long as both are kept in step.
            Rtf("P00", "3X" , Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "15X", Fonts.Arial9          , Alignment.TopRight    , false, KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "17X", Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "## ### ###.##", Fonts.Arial9, Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "## ### ###.##", Fonts.Arial9, Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );
            Rtf("P00", "13X", Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Red  , KnownColor.Red  , KnownColor.White );

            // P03 matches p03 here and in its FormatRow call. Its borders, set at the end of Init,
            // use a range of 0 to 0 where p03 uses 0 to 9.
            Rtf("P03", "3X" , Fonts.Arial9          , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "19Z", Fonts.CourierNew8     , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "22Y", Fonts.CourierNew8     , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "1X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "6X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "4X" , Fonts.Arial9          , Alignment.TopLeft     , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "##### ### ##0.00", Fonts.Arial9      , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("P03", "15X", Fonts.Arial9          , Alignment.TopJustify  , true , KnownColor.Black, KnownColor.Black, KnownColor.White );

            // The m groups use larger fonts than the p groups: Arial10 in m01 and Arial11 or
            // Arial11Bold in m02 through m04. Each has two or three wide specs.
            Rtf("m01", "36X", Fonts.Arial10         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("m01", "19X", Fonts.Arial10         , Alignment.TopCenter   , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("m01", "17X", Fonts.Arial10         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            Rtf("m02", "28X", Fonts.Arial11         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("m02", "38X", Fonts.Arial11         , Alignment.TopRight    , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            // In m03 and m04 only the first entry has its flag set to true, and each ends with a
            // 37X Arial11Bold TopLeft entry.
            Rtf("m03", "28X", Fonts.Arial11         , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("m03", "37X", Fonts.Arial11Bold     , Alignment.TopLeft     , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            Rtf("m04", "18X", Fonts.Arial11Bold     , Alignment.TopRight    , true , KnownColor.Black, KnownColor.Black, KnownColor.White );
            Rtf("m04", "37X", Fonts.Arial11Bold     , Alignment.TopLeft     , false, KnownColor.Black, KnownColor.Black, KnownColor.White );

            // Skala is called once, with equal arguments, between the Rtf block and the per-row
            // settings.
            Skala(100, 100);
            // SeparatorBeforeFirstColumn is given false for ten keys: p00, p04, the three n
            // groups, P00 and the four m groups. p01, p02, p03 and P03 get no such call, so
            // whatever default applies is left in place for those rows.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            SeparatorBeforeFirstColumn("n03", false);
            SeparatorBeforeFirstColumn("P00", false);

            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("m02", false);
            SeparatorBeforeFirstColumn("m03", false);
            SeparatorBeforeFirstColumn("m04", false);

            // FormatRow gets 4 as its second argument for p01, p02 and p04, and 1 for p03 and P03.
            // The other numbers (0, 0, 2, 2), the CourierNew12 font and Black are the same in
            // every one of these calls.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
            // For n01 and n02, every numeric argument is 0. p00, P00, n03 and the m groups get no
            // FormatRow call.
            FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black  );
            FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black  );
            
            // Each TopBorder is paired with a BottomBorder on the same key with the same first
            // four arguments. BottomBorder takes one extra argument, 0 in every call here, before
            // its color.
            TopBorder("p01"   , 0, 9, 0, 2, KnownColor.Black );
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
            // For p02 the range arguments are 0 and 1 with a third argument of 1, while p01 and
            // p03 use 0 and 9 with 0.
            TopBorder("p02"   , 0, 1, 1, 2, KnownColor.Black );
            BottomBorder("p02", 0, 1, 1, 2, 0, KnownColor.Black);
            TopBorder("p03"   , 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black );
            // For p04 the range arguments are 6 and 8, the only border pair here that does not
            // start at 0.
            TopBorder("p04"   , 6, 8, 0, 2, KnownColor.Black);
            BottomBorder("p04", 6, 8, 0, 2, 0, KnownColor.Black );

            // P03 gets its row format and borders only after all the p-row borders. Its border
            // range of 0 to 0 is the one place where P03's settings stop matching p03's.
            FormatRow("P03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 0  , 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 0, 0, 2, 0, KnownColor.Black);
        }
        #endregion
    }
}
