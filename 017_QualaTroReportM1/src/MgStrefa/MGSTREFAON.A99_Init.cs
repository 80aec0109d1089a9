/*
 * Builds the settings for one report. A99 fills inherited option fields with fixed values, then
 * hands most of them, along with literal ones, to WARS. That call defines a "CheckBox" entry named
 * "wart2hide". ComboRokMc and ComboRokMc2 follow. Init then registers cell formats under row keys
 * through repeated Rtf calls. It finishes with size, scale, per-row formatting and border calls
 * for some of those keys.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAON : ReportBase
    {
        /// <summary>
        /// Every assignment here has to come before the WARS call, because WARS receives the
        /// current field values as arguments.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // widocznosc, varName, fieldName and parName are not among the WARS arguments, so they
            // act only through the inherited fields that this method leaves set.
            widocznosc = 3;
            varName = "sli"; //nazwa zmiennej dla tego podraportu
            fieldName = "indek";

            parName = "kkk"; //tylko gdy combo

            maxLength = 14;
            numLength = 10;
            dotLength = 0;

            // The three colors are strings of three semicolon-separated numbers. foreColor,
            // backColor1, backColor2 and gradientStyle go into WARS right after the label.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // oper is cleared but is not passed to WARS; that slot gets a literal "". equal,
            // lessThen and greaterThen are passed as the last three arguments.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // Most arguments come from the fields set above. The name "wart2hide", the literal 1
            // and the label text "Kolumna wartości z rabatem" are fixed here.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // Both combo methods are called with true, and only once the checkbox entry exists.
            ComboRokMc(true);
            ComboRokMc2(true);
        }

        /// <summary>
        /// Rtf calls for the same key are listed one after another, so each key collects an ordered
        /// series of entries. Every call uses the same last three color slots pattern, with White
        /// as the final color.
        /// </summary>
        public override void Init()
        {
            // Keys x00 to x04 each get three entries, "37X", "5X" and "43X", which add up to 85.
            // Only their alignment differs from key to key.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 match in their first two entries and differ only in the alignment of the
            // third.
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x-key whose boolean argument is false.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Keys p21 and p22 get five entries: 27X, 11X, 16X, 16X and 15X. These also add up to
            // 85, the same total as the x-keys.
            Rtf("p21", "27X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "27X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 to p02 keep the 27X first entry. In place of the other four they use numeric
            // patterns: "##### ##0." for an integer, then three copies of "###### ### ##0.00" for
            // two decimals. p00 is the only key drawn in Red.
            Rtf("p00", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "27X", Fonts.Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These take fixed numbers and no row key, so they apply to the whole report and not
            // to a single key.
            Rozmiar(0, 0);
            Skala(1, 93);

            // This is passed false and applies to x04 alone.
            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow is called for x01 to x04 and for p01, p02, p21 and p22. x00 and p00 get no
            // FormatRow call and no border call, so they are left with only their Rtf entries.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Each border call names a key that was already given a FormatRow call above. p21 and
            // p22 receive identical top and bottom border arguments.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);

            TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
        }
    }
}
