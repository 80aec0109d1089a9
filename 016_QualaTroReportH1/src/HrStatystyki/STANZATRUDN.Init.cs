/*
 * Sets up the layout of one report by overriding the base Init and making only calls to members
 * that are not defined in this file, presumably inherited from ReportBase. It first registers a
 * run of cell definitions for each row key, with keys "x00" to "x04" and "p00" to "p06". Each
 * definition gets a format code, a font, a vertical alignment, a flag and three colours. After a
 * single Rozmiar call, it adds row-level settings to some of those keys: separators, FormatRow
 * spacing values and top and bottom borders. The keys that appear in the later calls are the ones
 * registered by the earlier Rtf calls.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDN : ReportBase
    {

        
        /// <summary>
        /// Takes no input and reads no data. The same fixed call sequence runs every time, so a
        /// change to any key, code or argument here changes every output of this report.
        /// </summary>
        public override void Init()
        {
            // The "x" keys each get three definitions, always in the code order "45X", "5X",
            // "37X". All fifteen use CourierNew10, DarkSlateGray for the first two colours and
            // White for the last.
            Rtf("x00", "45X", Fonts.CourierNew10, Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10 , Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "x01" repeats the "x00" codes with Middle alignment for all three, where "x00" used
            // Top for all three.
            Rtf("x01", "45X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From "x02" on, alignment differs by position: "x02" uses Bottom, Middle, Top and
            // "x03" uses Bottom, Middle, Bottom.
            Rtf("x02", "45X", Fonts.CourierNew10, Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "45X", Fonts.CourierNew10, Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "x04" is the only "x" key whose fourth argument is false for all three definitions.
            // It is also the key that later gets the separator call and a bottom border.
            Rtf("x04", "45X", Fonts.CourierNew10, Alignment.Bottom, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Top, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Top, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "p00" to "p06" each receive twelve definitions in Arial8. "p00" is the only one
            // coloured Red; the others use Black.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "25X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "27X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The fifth "p00" code is "30X", where "p01", "p02", "p04" and "p05" use "32X" in that
            // slot.
            Rtf("p00", "30X", Fonts.Arial8, Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The ninth "p00" code is "9X", where the other Black "p" rows mostly use "13X" here
            // ("p03" uses "12X"). "p00" also gets no FormatRow or border call later in this
            // method.
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // "p01" and "p02" share the same twelve codes and the same alignments: Bottom first,
            // Middle for the rest. All their flags are true.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "27X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "32X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "25X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "32X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p03" has its own run of codes. Slots three to five use codes ending in "Z" instead
            // of "X", and most alignments are Top.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Slots three and four of "p03" carry the same code "27Z", unlike the "25X"/"27X" pair
            // in the neighbouring rows.
            Rtf("p03", "27Z", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "27Z", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "34Z", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last "p03" definition uses the string "Add.MM.yyyy" in place of a numeric code.
            // It is the only entry in the method without that numeric form.
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p04" keeps the "p01" codes but changes alignments and flags. Slots two, three, six
            // and nine to twelve are false, and slots two to five are Top.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "25X", Fonts.Arial8, Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "27X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "32X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p05" has the same codes as "p04" but different alignments. Slot five is Top and
            // slot seven is Bottom. Its false slots are one, two, six and nine to twelve.
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Bottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "25X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "27X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "32X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "5X", Fonts.Arial8, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "8X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p06" follows "p05" except in slot five. There it registers "41Z" with Top
            // alignment, and its flags are true for slots three to eight.
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Bottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "25X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "27X", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "41Z", Fonts.Arial8, Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "5X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Runs once with two zeros, after every Rtf call and before any row-level call.
            Rozmiar(0, 0);
            // "x04" is one of four keys that get this call, always with false. The others are
            // "p04", "p05" and "p06".
            SeparatorBeforeFirstColumn("x04", false);
            // The "x" keys use FormatRow arguments that differ from the "p" keys: the third value
            // is 5 where the "p" rows pass 0. Here "x01" gets 4, 0, 5, 4, 2.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // "x01" gets both a top and a bottom border with start 0 and span value 3. The fourth
            // argument differs: 4 on top and 2 on the bottom.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // "x02" and "x03" get identical all-zero spacing apart from the 5. Neither gets a
            // border call.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // "x04" gets 1, 0, 5, 0, 2 and, on the next line, only a bottom border matching the
            // "x01" bottom border, with no top border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // "p04" to "p06" match the "x04" separator call. "p01" to "p03" do not get it.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            // Each FormatRow for "p01" to "p06" passes CourierNew12 and Black, even though their
            // Rtf definitions used Arial8. Only the first numeric argument changes: 2 for "p01", 4
            // for "p03", 1 for the rest.
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // Border calls come in top/bottom pairs per key. BottomBorder takes one more argument
            // than TopBorder, passed as 0 in every call here.
            TopBorder("p01", 0, 12, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 12, 2, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 12, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 12, 2, 4, 0, KnownColor.Black);
            // "p03" uses a third value of 0 on top and 1 on the bottom. Every other "p" pair
            // repeats the same third value on both sides.
            TopBorder("p03", 0, 12, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 12, 1, 4, 0, KnownColor.Black);
            // From "p04" on, the first two values change from 0 and 12 to 1 and 8 for "p04", then
            // to 3 and 8 for "p05" and "p06".
            TopBorder("p04", 1, 8, 1, 4, KnownColor.Black);
            BottomBorder("p04", 1, 8, 1, 4, 0, KnownColor.Black);
            // "p05" and "p06" get identical border pairs (3, 8, 2, 4). They are the last settings
            // made before Init returns.
            TopBorder("p05", 3, 8, 2, 4, KnownColor.Black);
            BottomBorder("p05", 3, 8, 2, 4, 0, KnownColor.Black);
            TopBorder("p06", 3, 8, 2, 4, KnownColor.Black);
            BottomBorder("p06", 3, 8, 2, 4, 0, KnownColor.Black);
            return;
        }

    }

}
