/*
 * Prints the MGSTREFAZZ report's subtotal and grand-total rows, sets up a selection field, and
 * defines the report's row styles. A02 prints t2[1] under the label Razem, but only when typ is D
 * or F, and then replaces t2 with what SqlZerujT returns. A03 prints four empty p03 rows and then
 * the OGÓŁEM row carrying t3[1]. A99 fills the shared field-description members and then calls
 * ComboRokMc and ComboRokMc2. Init registers the columns of the x00–x04 and p00–p03 styles with
 * Rtf, then sets size, margins, scale, row formats and borders; the p02 and p03 names that A02 and
 * A03 pass to DruP are among those it defines.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAZZ : ReportBase 
    {
        public void A02()
        {
            // Any other typ value skips the subtotal and leaves t2 untouched, so its values carry
            // over into the next call.
            if (typ == "D" || typ == "F")
            {
                DruP("p02", "Razem", t2[1]);
                // t2 is reassigned only after DruP has printed t2[1], so the printed subtotal
                // comes from the values before the reset.
                t2 = SqlZerujT(t2);
            }
            return;
        }
        public void A03()
        {
            // The empty label and value give four p03 rows before the grand total; p03 is the only
            // p style whose Rtf columns pass false rather than true in the fifth argument.
            DruP("p03", "", "");
            DruP("p03", "", "");
            DruP("p03", "", "");
            DruP("p03", "", "");
            // Unlike A02, this method has no typ check and does not reset t3.
            DruP("p02", "OGÓŁEM", t3[1]);
            return;
        }
        public void A99()
        {
            // All these members are assigned before the two combo calls at the end, so any of them
            // those calls read are already set.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            ComboRokMc(true);
            ComboRokMc2(true);
            return;
        }
        public override void Init()
        {
            // Each x style gets three columns in the order 37X, 5X, 43X with the same font and
            // colours; only the alignments differ, and x04 passes false in the fifth argument.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.RIGHT | Alignment.VCENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.CENTER | Alignment.TOP, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Each p style gets two columns, a 47X label and a numeric pattern ending in two
            // decimals, which matches the label-and-value pairs passed to DruP; p00 is the only
            // style drawn in red.
            Rtf("p00", "47X", Fonts.CourierNew11, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "####### ### ##0.00", Fonts.CourierNew11, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "47X", Fonts.CourierNew11, Alignment.LEFT | Alignment.VCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.CourierNew11, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "47X", Fonts.CourierNew11Bold, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.CourierNew11Bold, Alignment.RIGHT | Alignment.VCENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "47X", Fonts.CourierNew11, Alignment.LEFT | Alignment.VCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.CourierNew11, Alignment.RIGHT | Alignment.VCENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            MarginesInit(25, 5, 5, 2);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // x00 and p00 get no FormatRow, TopBorder or BottomBorder call here; only x01 gets a
            // top border among the x styles.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p03", false);
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02, used for the Razem and OGÓŁEM totals, shares its border calls with p03 and
            // differs only in the first FormatRow argument, besides the bold font set by Rtf.
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 2, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 2, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 2, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 2, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 2, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 2, 2, 4, 0, KnownColor.Black);
            return;
        }
    }
}
