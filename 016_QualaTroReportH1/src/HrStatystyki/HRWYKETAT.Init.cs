/*
 * Builds the layout of a report by registering styled text definitions for a set of row keys
 * through the inherited Rtf call, then setting page options and formatting those same rows. Init
 * works in two phases: the Rtf block attaches definitions to the keys x00 to x04 and p00 to p05,
 * and the later FormatRow, TopBorder and BottomBorder calls refer back to those keys by name. Each
 * x key receives three definitions and each p key receives fourteen. Those counts reappear as the
 * 3 and 14 arguments of the border calls. x00 and p00 get definitions but no row formatting or
 * borders.
 */
namespace QualaTro.Report.H1.HrStatystyki
{   
    using System.Drawing;
    using QualaTro.Algor;
    
    public partial class HRWYKETAT : ReportBase
    {
        /// <summary>
        /// Inicjuje raport.
        /// </summary>
        public override void Init()
        {
            // Definicje tekstów do raportu.
            this.Rtf("x00", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Together with the call before it, x00 gets three definitions with the codes 45X, 5X
            // and 37X, all centred, all with the boolean flag set and all in CourierNew10 with
            // DarkSlateGray, DarkSlateGray and White. Every later x key repeats that same
            // three-code sequence and colour set, and changes only the alignment and the flag.
            this.Rtf("x00", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the x00 codes but aligns all three definitions left.
            this.Rtf("x01", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across its three definitions: right, left, then centre.
            this.Rtf("x02", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third definition, which is right-aligned instead of
            // centred.
            this.Rtf("x03", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose definitions clear the boolean flag, with alignments
            // right, centre, centre. It is also the key later passed to SeparatorBeforeFirstColumn
            // and given a bottom border.
            this.Rtf("x04", "45X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "37X", QualaTro.Algor.Fonts.CourierNew10, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 is the only red key, and all fourteen of its Arial9, left-aligned definitions
            // set the flag. Its codes run 9X, 15X, then 7X, 8X, 8X, 9X three times over, so the
            // code sequence differs from p01 to p05, which begin 7X, 9X.
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // This call repeats the previous one argument for argument. Each call is a separate
            // entry in p00's list of fourteen, so removing it as a duplicate would shorten the
            // row.
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 uses Arial9Bold in black throughout, starting with 7X and continuing with
            // thirteen 9X entries. The flag is set on entries 1, 2, 6, 10 and 14, which splits the
            // last twelve into three groups of four, each closed by a set flag. p02 and p03 keep
            // this exact flag pattern, and p04 and p05 keep it except for entry 1.
            this.Rtf("p01", "7X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01 in every argument except the key, so a change to one of these two
            // rows must be copied to the other by hand if they are to stay identical.
            this.Rtf("p02", "7X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial9Bold, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 opens with a centred 7X and a left-aligned 9X definition, both in plain Arial9.
            // Then come three groups of four numeric definitions: three integer patterns with the
            // flag cleared, followed by one four-decimal pattern with the flag set.
            this.Rtf("p03", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as .NET custom numeric format sections, the pattern inside the braces uses
            // positive;negative;zero. For example, 1234 gives "1234", -56 gives "-56", because the
            // second section supplies its own minus sign, and 0 gives "0 " with a trailing space.
            // The "#" placeholders print no leading zeros.
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Under the same section rules, the decimal pattern always shows four decimals: 2.5
            // gives "2.5000" and -0.125 gives "-0.1250". Its zero section is a single space, so a
            // zero prints blank here, while the integer columns print "0 ".
            this.Rtf("p03", "{##########0.0000;-##########0.0000; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{##########0.0000;-##########0.0000; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{##########0.0000;-##########0.0000; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 colours its numeric entries DarkBlue and uses only the integer pattern for all
            // twelve of them, setting the flag on each fourth one instead of switching to a
            // decimal column as p03 does. Its first entry is a centred DarkBlue 7X with the flag
            // cleared. The second stays black and left-aligned like the other rows.
            this.Rtf("p04", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p04", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p05 matches p04 except for the first entry. That entry uses the code 31Z and the
            // Arial8 font, neither of which is used anywhere else in Init.
            this.Rtf("p05", "31Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "{#####;-#####;0 }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // Ustawianie formatu strony.
            Orientacja(true);
            // Orientacja(true) and Skala(1, 100) take only literal arguments.
            // SeparatorBeforeFirstColumn then names x04, the last x key defined above, with false.
            Skala(1, 100);
            // This call follows the Rtf block, so the x04 key it names already has its three
            // definitions when it runs.
            SeparatorBeforeFirstColumn("x04", false);

            // Formatowanie wierszy x01-x04.
            this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x key given a top border. Like the bottom borders of x01 and x04, it
            // passes 0 and 3 as its second and third arguments, and 3 matches the three
            // definitions each x key received.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // This bottom border on x01 is repeated with identical arguments for x04 further down.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments, zeros except the 5 in the fourth
            // position shared by every x FormatRow call. Neither of them gets a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's FormatRow differs from x01's in its first numeric argument (1 rather than 4)
            // and its fourth (0 rather than 4). Its last numeric argument, 2, matches x01's.
            this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Formatowanie wierszy p01-p05.
            this.FormatRow("p01", 2, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
            // p01 is bordered above and below with 0 and 14 in the second and third positions, and
            // 14 matches the fourteen definitions each p key received. The bottom borders differ
            // from the top ones only by their extra 1 and trailing 0 arguments.
            this.TopBorder("p01", 0, 14, 0, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 14, 1, 4, 0, KnownColor.Black);
            // p02, p03 and p05 pass 0 as the third top-border argument where p01 and p04 pass 14.
            // Their top-border calls otherwise share the same arguments.
            this.TopBorder("p02", 0, 0, 0, 4, KnownColor.Black);
            // p02's bottom border places 14 in the second argument and 0 in the third, the reverse
            // of the order used by the bottom borders of p01, p03, p04 and p05.
            this.BottomBorder("p02", 14, 0, 1, 4, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 0, 0, 4, KnownColor.Black);
            this.BottomBorder("p03", 0, 14, 1, 4, 0, KnownColor.Black);
            // p04 receives the same top and bottom border arguments as p01.
            this.TopBorder("p04", 0, 14, 0, 4, KnownColor.Black);
            this.BottomBorder("p04", 0, 14, 1, 4, 0, KnownColor.Black);
            // p05's borders match p03's: a top border with 0 in the third argument and a bottom
            // border with 0 and 14 in the second and third.
            this.TopBorder("p05", 0, 0, 0, 4, KnownColor.Black);
            this.BottomBorder("p05", 0, 14, 1, 4, 0, KnownColor.Black);
        }
    }
}
