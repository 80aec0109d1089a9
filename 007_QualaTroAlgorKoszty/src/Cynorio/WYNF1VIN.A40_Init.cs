/*
 * Builds a two-part tax calculation report and sets up the row styles it prints with. A40 prints
 * two groups of labelled amounts, one under the heading of items that reduce the base. Each
 * group's amounts come from OO lookups, and its column totals are added into the running table T.
 * The last column total of T becomes the printed tax base, and a 28% tax on it, floored at zero,
 * is printed beneath. Init defines the styles p00 to p04, each with six columns, plus the margins,
 * row formats and borders.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Cynorio
{
    public partial class WYNF1VIN : ReportBase
    {
        /// <summary>
        /// Prints both groups and then the base and tax rows. T is added to but never reset here,
        /// so the base includes whatever T held on entry.
        /// </summary>
        public void A40()
        {
            // Each row has a tab-padded label and five numeric slots, and only the fourth slot
            // carries a value, read by OO from a code.
            DTVAdd("A1", "Odsetki od zobow.budľetowych \t\t", 0, 0, 0, OO("sw75196"), 0);
            DTVAdd("A1", "Darowizny        \t\t\t\t\t", 0, 0, 0, OO("sw75195"), 0);
            DTVAdd("A1", "Odpisanie przedawnionych zobowiązań  \t", 0, 0, 0, OO("sw75194"), 0);
            DTVAdd("A1", "Umorzenie należności-cesje   \t\t", 0, 0, 0, OO("sw75193"), 0);
            DTVAdd("A1", "PFRON  \t\t\t\t\t \t\t", 0, 0, 0, OO("sw76899"), 0);
            DTVAdd("A1", "Przekroczenie limitu reprezentacji \t", 0, 0, 0, OO("sw76895"), 0);
            // tp names columns 1 to 6, matching the label plus five numbers, and DTVDru prints the
            // "A1" rows in style p03 with those columns.
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            // The group's column totals go into view "Razem", are read back as table T1, and are
            // added element by element into T.
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            T = TablSum(T, T1);
            // Both views are dropped here, before the second group builds on the same names "A1"
            // and "Razem".
            DTVRemove("A1");
            DTVRemove("Razem");
            DruP("p04", "Elementy zmniejszające podstawę opodatkowania", 0, 0, 0, 0, 0);
            // Every code in this group carries a leading minus, unlike the codes in the first
            // group, and the group follows the same add, print, sum and drop steps.
            DTVAdd("A1", "Naliczone odsetki od srod.pieniez.n/zapl \t", 0, 0, 0, OO("-sm75093"), 0);
            DTVAdd("A1", "Osetki od niezaplaconych w term.nalezn. \t", 0, 0, 0, OO("-sm75094"), 0);
            DTVAdd("A1", "Dodatnie rozn.kursowe na dzien bilans. \t", 0, 0, 0, OO("-sm75095"), 0);
            DTVAdd("A1", "Pozostałe przychody finans.NP   \t\t     ", 0, 0, 0, OO("-sm75096"), 0);
            DTVAdd("A1", "Pozostałe przych.operacyjne NKUP \t\t", 0, 0, 0, OO("-sm76498"), 0);
            DTVAdd("A1", "Darowizna 10%  \t\t\t\t     \t", 0, 0, 0, OO("-sm76498"), 0);
            tp = Tabl(1, 2, 3, 4, 5, 6);
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T1 = DTVTabl("Razem", "Razem");
            T = TablSum(T, T1);
            DTVRemove("A1");
            DTVRemove("Razem");
            // T[5] now holds the first group's total plus the second's, on top of what T held on
            // entry, and it is printed as the base in the blue p04 style.
            DruP("p04", "Podstawa opodatkowania", 0, 0, 0, T[5], 0);
            // The rate is 28%. For a base of 1000.00 the result is 280.00, and for a base of
            // -500.00 it is -140.00.
            p21 = T[5] * ToDecimal(0.28);
            // Negative tax is replaced by zero, so a base of -500.00 prints a tax of 0 rather than
            // -140.00.
            p22 = p21 > 0 ? p21 : 0;
            DruP("p04", "Podatek dochodowy", 0, 0, 0, p22, 0);
        }

        /// <summary>
        /// Defines the styles that A40 and the other printing calls refer to by name. Each style
        /// gets six columns, one per Rtf call, in left-to-right order, followed by margins, scale,
        /// row formats and borders.
        /// </summary>
        public override void Init()
        {
            // Style p00 has a 36X text column and five numeric columns, all left-aligned.
            Rtf("p00", "36X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p01 every column is right-aligned, while p02 uses the same widths but puts its
            // first column on the left.
            Rtf("p01", "35X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "35X", Fonts.Arial11, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial11, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The p03 layout is a 47Z label column followed by five centred amount columns, and
            // A40 uses it for the detail rows.
            Rtf("p03", "47Z", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The format has positive, negative and zero sections, and the zero section is a
            // single space, so zero amounts print blank instead of 0.00.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 repeats the p03 layout in blue, and A40 uses it for the group heading, base and
            // tax rows so they stand out from the black detail rows.
            Rtf("p04", "47Z", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.Blue, System.Drawing.KnownColor.White);
            MarginesInit(3, 5, 5, 2);
            Skala(100, 100);
            // The four styles differ here only in their second argument, and p04 also uses 3,3
            // where the others use 2,2.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Every style from p01 to p04 gets the same top and bottom borders across columns 0 to
            // 6, in black.
            TopBorder("p01", 0, 6, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 6, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 6, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p04", 0, 6, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
