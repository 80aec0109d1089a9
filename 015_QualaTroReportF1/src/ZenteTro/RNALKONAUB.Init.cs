/*
 * Sets up the layout of one report by registering cell specs for a set of string-keyed rows, then
 * giving many of those rows formatting and borders. Each Rtf call adds one entry to a row key. The
 * x keys get three Tahoma10 entries in DarkSlateGray. The lowercase and uppercase p keys get eight
 * Arial9 or Arial9Bold entries in Black. c01 gets two entries. Once every Rtf call has run,
 * Rozmiar and Skala are called once. The SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder calls then refer back to keys registered above. No state is declared here; every
 * call goes to members of ReportBase or another part of this partial class.
 */
namespace QualaTro.Report.F1.ZenteTro {
    #region 
    using System.Drawing;
    using QualaTro.Algor;
    #endregion 
    public partial class RNALKONAUB:ReportBase {
        #region 
        /// <summary>
        /// Runs the whole configuration as one straight sequence with no branching, so the report's
        /// layout is fixed entirely by the order and arguments of these calls. The fifth Rtf
        /// argument is true in most calls. It is false for the whole x04 row, c01, p03, p10, the
        /// first five entries of p19, p20, p30, P03, and the first of each pair of numeric entries.
        /// Keep that pattern when editing. Every row key that later gets FormatRow or border calls
        /// is registered here first. x00, p00 and P00 get Rtf entries only.
        /// </summary>
        public override void Init() {
            #region "row x"
            // Entries for one key are told apart only by their position in this sequence.
            // Inserting, removing or reordering a call therefore shifts every later entry for that
            // key. Every x row uses the same three specs in order: 37X, 5X, 43X.
            Rtf("x00", "37X", Fonts.Tahoma10, Algor.Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x00 is the only x row whose three entries are all center-aligned. x01 uses second
            // throughout, and x02 and x03 mix third, second and center per entry.
            Rtf("x00", "5X",  Fonts.Tahoma10, Algor.Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Algor.Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01's entries all use Alignment.second. This is the only x row that later gets both
            // a TopBorder and a BottomBorder call.
            Rtf("x01", "37X", Fonts.Tahoma10, Algor.Alignment.second, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "5X", Fonts.Tahoma10, Algor.Alignment.second, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X",Fonts.Tahoma10, Algor.Alignment.second, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 share their first two entries but differ in the third: center for x02,
            // third for x03.
            Rtf("x02", "37X",Fonts.Tahoma10, Algor.Alignment.third, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "5X", Fonts.Tahoma10, Algor.Alignment.second, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X",Fonts.Tahoma10, Algor.Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X",Fonts.Tahoma10, Algor.Alignment.third, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "5X", Fonts.Tahoma10, Algor.Alignment.second, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X",Fonts.Tahoma10, Algor.Alignment.third, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


            // x04 is the only x row whose fifth Rtf argument is false in all three entries. It is
            // also the row named in the first SeparatorBeforeFirstColumn call below.
            Rtf("x04", "37X", Fonts.Tahoma10, Algor.Alignment.third, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "5X",  Fonts.Tahoma10, Algor.Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Algor.Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            #endregion "row x"

            #region "row p"

            // p00 and P00 are registered with identical arguments in every one of their eight
            // entries. Neither key gets FormatRow or border calls, so their look depends only on
            // these entries. Their spec sequence, 10X 15X 12X 14X 8X 4X 10X 10X, differs from
            // every other p row.
            Rtf("p00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The sixth entry of every p row uses 4X. In p00 and P00 it stays center-aligned; in
            // most other p rows it uses Alignment.third like the numeric entries after it.
            Rtf("p00", "4X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 and p22 share the same sequence, 10X 19X 14X 16X 10X 4X 12X 12X, all with
            // Alignment.second. They are the only p rows with no numeric-format entries.
            Rtf("p21", "10X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p21", "4X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 repeats p21's entries exactly. The two rows differ only in their FormatRow and
            // border calls further down.
            Rtf("p22", "10X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "4X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Algor.Alignment.second, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01, p11, P01 and P11 begin and end their first five entries with a spec containing
            // the yyyy-MM-dd date pattern, in place of the 10X used by other p rows.
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The last three entries follow the same shape in most p rows: a 4X entry, then two
            // copies of the same numeric spec. The copies differ only in the fifth argument, false
            // then true.
            Rtf("p01", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The spec has the shape of a .NET custom numeric pattern: digits grouped by literal
            // spaces with exactly two decimals. Read that way, 1234567.5 would print as 1 234
            // 567.50. In p01 both numeric entries use Arial9Bold while the rest of the row uses
            // Arial9.
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 repeats p01's eight entries exactly, fonts and alignments included.
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 has the common 10X 19X 14X 16X 10X shape with Arial9 text and bold numeric
            // entries.
            Rtf("p02", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03's first five entries and its 4X entry all pass false as the fifth argument. Only
            // the last numeric entry passes true.
            Rtf("p03", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This entry uses 61Y, while the matching P03 entry uses 61X. Keep each row's own spec
            // when copying between them.
            Rtf("p03", "61Y", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            Rtf("p03", "4X", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 uses Arial9Bold for all eight entries and true for every fifth argument except
            // the first numeric one.
            Rtf("p04", "10X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "4X", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 is like p04 but in regular Arial9, numeric entries included.
            Rtf("p05", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric entries here are not bold, unlike p01, p02 and p11.
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p10 passes false as the fifth argument for all entries except the last numeric one.
            Rtf("p10", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10's second entry is 95X. This is the widest second spec of any p row, compared
            // with 19X in most rows and 61 in p03 and P03.
            Rtf("p10", "95X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "16X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p10", "4X", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p19's first seven entries pass false and only its last entry passes true. This
            // differs from p20 and p30, whose 4X entry passes true.
            Rtf("p19", "10X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "19X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "14X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "16X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "10X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p19", "4X", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p20 shares p19's specs and Arial9 font and differs only in the sixth entry's fifth
            // argument.
            Rtf("p20", "10X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "19X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "14X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "16X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial9, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // This is the one entry in p20 where the fifth argument is true before the final
            // numeric entry.
            Rtf("p20", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p30 has p20's layout in Arial9Bold.
            Rtf("p30", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "19X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "14X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "16X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p30", "4X", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The uppercase P rows largely mirror their lowercase counterparts. P01 and P11 use
            // regular Arial9 for the numeric entries where p01 and p11 use bold. P03 and P04 pass
            // true on the 4X entry.
            Rtf("P00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P00", "4X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 matches p01's specs and alignments but keeps the numeric entries in regular
            // Arial9.
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P01", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P11 repeats P01's eight entries exactly.
            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "19X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "14X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "16X", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "4X", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 differs from p03 in the second spec and in passing true on its 4X entry.
            Rtf("P03", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The second spec is 61X here, not the 61Y used by p03.
            Rtf("P03", "61X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "14X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "16X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.Arial9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P03", "4X", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P04 repeats p04's eight entries with the same fonts, alignments and fifth arguments.
            Rtf("P04", "10X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "19X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "14X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "16X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "10X", Fonts.Arial9Bold, Algor.Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P04", "4X", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Algor.Alignment.third, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion "row p"

            #region "row c"
            // c01 is the only row with exactly two entries and the only one using Alignment.left
            // or CourierNew9Bold. Both entries pass false as the fifth argument.
            Rtf("c01", "12X", Fonts.Arial9Bold, Algor.Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("c01", "94X", Fonts.CourierNew9Bold, Algor.Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            #endregion "row c"

            // Called once with both arguments zero, between the cell registrations and the row
            // formatting. Moving it would change where it falls relative to those calls.
            this.Rozmiar(0,0);
            // Called once with both arguments equal to 100, after Rozmiar and before any row
            // formatting.
            this.Skala(100,100);

            // x04 and c01 are the only keys passed to SeparatorBeforeFirstColumn. Each call comes
            // before that key's own FormatRow.
            this.SeparatorBeforeFirstColumn("x04");

            // FormatRow takes a key, five integers, a font and a color. The font here,
            // CourierNew10, differs from the Tahoma10 used in x01's Rtf entries. x01 is the only x
            // row whose first integer is 4.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // For every x row with borders, the second integer is 3, which equals the three Rtf
            // entries each x row has. Check it when changing an x row's entry count.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes five integers. The fifth is 0 for x01, as it is for every key
            // except p02, p05 and p19.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // x02 and x03 get identical FormatRow arguments and no border calls. Apart from their
            // entries, their look rests on this line alone.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 gets a bottom border only, with the same integers as x01's bottom border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // c01's separator, formatting and borders all use Black, matching the colors of its
            // Rtf entries.
            this.SeparatorBeforeFirstColumn("c01");
            // c01's FormatRow uses CourierNew9, one size smaller than the CourierNew12 given to
            // every p row below.
            this.FormatRow("c01", 0, 0, 0, 2, 2, Fonts.CourierNew9, KnownColor.Black);
            this.TopBorder("c01", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("c01", 0, 0, 0, 2, 0, KnownColor.Black);

            // Every p row's FormatRow uses CourierNew12 and Black and passes 0 as the second and
            // third integers. Only the first, fourth and fifth integers vary between rows.
            this.FormatRow("p21", 2, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p10's fourth integer, 8, is the largest fourth value in any FormatRow call here.
            this.FormatRow("p10", 0, 0, 0, 8, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p19", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p20", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p30", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The P rows take the same font and color as the p rows. P03 and P04 pass all five
            // integers as zero.
            this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P04", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P11", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // The p-row borders follow. For each key, the second integer of TopBorder or
            // BottomBorder is either 0 or 8, and 8 equals the eight Rtf entries registered per p
            // row.
            this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            // p01's top border passes 0 as the second integer while its bottom border passes 8.
            // p11, P01, P11 and p22 follow the same split.
            this.BottomBorder("p01", 0, 8, 0, 2, 0, KnownColor.Black);

            // p02 is the only key whose top border's last integer is 1 and whose bottom border's
            // fifth integer is 1.
            this.TopBorder("p02", 0, 8, 1, 1, KnownColor.Black);
            this.BottomBorder("p02", 0, 8, 1, 0, 1, KnownColor.Black);

            // p03, p04, P03 and P04 pass 8 as the second integer for both top and bottom borders.
            this.TopBorder("p03", 0, 8, 1, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 8, 1, 2, 0, KnownColor.Black);

            // p04's borders use 2 as the third integer, where p03 uses 1.
            this.TopBorder("p04", 0, 8, 2, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 8, 2, 2, 0, KnownColor.Black);

            // p05, p19, p20 and p30 pass all four top-border integers as zero.
            this.TopBorder("p05", 0, 0, 0, 0, KnownColor.Black);
            // p05's bottom border has a fifth integer of 15, the largest value in that position
            // across all BottomBorder calls.
            this.BottomBorder("p05", 0, 8, 0, 0, 15, KnownColor.Black);

            // p10's top border ends with 10, the largest last value in any TopBorder call.
            this.TopBorder("p10", 0, 8, 0, 10, KnownColor.Black);
            this.BottomBorder("p10", 0, 8, 0, 2, 0, KnownColor.Black);

            // p21 reverses p22's pattern: 8 on its top border and 0 on its bottom border.
            this.TopBorder("p21", 0, 8, 0, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);

            // p22 passes 0 on its top border and 8 on its bottom border.
            this.TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 8, 0, 2, 0, KnownColor.Black);
            // p11's border calls match p01's, just as its Rtf entries do.
            this.TopBorder("p11", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p11", 0, 8, 0, 2, 0, KnownColor.Black);

            // p19's bottom border is the only one with a fifth integer of 2.
            this.TopBorder("p19", 0, 0, 0, 0, KnownColor.Black);
            this.BottomBorder("p19", 0, 8, 1, 0, 2, KnownColor.Black);

            // p20 and p30 get identical border arguments. They differ from p19 only in the bottom
            // border's fifth integer.
            this.TopBorder("p20", 0, 0, 0, 0, KnownColor.Black);
            this.BottomBorder("p20", 0, 8, 1, 0, 0, KnownColor.Black);

            this.TopBorder("p30", 0, 0, 0, 0, KnownColor.Black);
            this.BottomBorder("p30", 0, 8, 1, 0, 0, KnownColor.Black);

            // P01 and P11 share the same border arguments as their lowercase counterparts p01 and
            // p11.
            this.TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("P01", 0, 8, 0, 2, 0, KnownColor.Black);

            this.TopBorder("P11", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("P11", 0, 8, 0, 2, 0, KnownColor.Black);

            // P03's top and bottom borders pass 0 as the last integer, where p03 passes 2.
            this.TopBorder("P03", 0, 8, 1, 0, KnownColor.Black);
            this.BottomBorder("P03", 0, 8, 1, 0, 0, KnownColor.Black);

            // P04's border calls repeat P03's exactly, while p04 uses different integers from p03.
            // Edit each uppercase key on its own.
            this.TopBorder("P04", 0, 8, 1, 0, KnownColor.Black);
            this.BottomBorder("P04", 0, 8, 1, 0, 0, KnownColor.Black);

        }
        #endregion 
    }
}
