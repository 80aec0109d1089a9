/*
 * Configures one report's layout by passing constants to setup calls inherited from ReportBase,
 * all from this single Init override. Rows are addressed by short string keys. Each key first
 * receives a run of consecutive Rtf calls, one per column, giving a format code, a font, an
 * alignment, a flag and three colors. Rozmiar, MarginesInit and Skala are then called once each.
 * After that, most keys receive row-level settings through FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn, whose results are kept in base-class state rather than in this file.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV2 : ReportBase
    {
        /// <summary>
        /// Every argument here is a literal, so changing a column means editing its call. In every
        /// Rtf call the second and third colors are equal and the last is White. The keys whose
        /// columns are Red (n00, m00, p00, P00) get no FormatRow or border call below, while every
        /// Black key gets at least a FormatRow call.
        /// </summary>
        public override void Init()
        {
            // v01 has a single column: 21X, Tahoma bold, centered, with the flag false.
            Rtf("v01", "21X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n00 through n07 share a three-column shape: 11X, then a middle code, then 24X
            // right-aligned, and only the first column passes false for the flag. n00 is the Red
            // variant and its middle column is 50X, while n01 to n07 use 55X, so the numeric
            // prefixes sum to 85 against 90.
            Rtf("n00", "11X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "50X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "24X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("n01", "11X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n02", "11X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n03", "11X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n04", "11X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n04 is the one n row whose third column uses Verdana8 rather than Verdana9Bold.
            Rtf("n04", "24X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // n05 and n06 also make the first column bold, so all three of their columns are
            // Verdana9Bold.
            Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // n07 repeats the n-row codes and alignments but uses Verdana4Bold in every column.
            Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // m00 is the Red six-column row with codes 15, 12, 13, 20, 16 and 14. Its flag
            // alternates false and true across the columns. In m01 to m03, by contrast, every
            // column passes false.
            Rtf("m00", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("m00", "12X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("m00", "13X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("m00", "20X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("m00", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("m00", "14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // m01 alternates fonts: columns 1, 3 and 5 use Verdana9 and columns 2, 4 and 6 use
            // Verdana9Bold. Its codes are 15, 12, 16, 14, 16 and 14.
            Rtf("m01", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "12X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // m02 makes only its first column bold and keeps m01's codes, except the last column,
            // which is 15X instead of 14X.
            Rtf("m02", "15X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m02", "12X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m02", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m02", "14X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth m02 column is the only right-aligned column in any m row.
            Rtf("m02", "16X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m02", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("m03", "15X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This second m03 column takes a brace-wrapped numeric pattern in Arial10Bold instead
            // of a width code. The pattern inside the braces has three semicolon-separated
            // sections. Read as a .NET custom numeric format, the first section formats positive
            // values, the second formats negatives with an explicit minus, and the third, a single
            // space, formats zero. So 0 prints as a blank and -1234567.5 prints as -1 234 567.50,
            // because the spaces in the pattern are literal characters between digit placeholders.
            Rtf("m03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m03", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m03", "14X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m03", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m03", "14X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 and p22 register the same fifteen columns, all Arial9, right-aligned and with
            // the flag true. The codes are 4, 13, 41, 5, 10, then 11 five times, then 15, then 21
            // three times, then 11. The two rows differ only in the first FormatRow integer
            // further down.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "41X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The p22 columns copy the p21 columns entry for entry.
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "41X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "21X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 is the Red fifteen-column row. Its first column applies Decimal alignment to a
            // plain 2X code, and positions 12 and 13 are the row's two 22Y columns.
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "33X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 mixes width codes with numeric patterns. Positions 5 and 6 use ###### ##0.####,
            // and positions 8 and 9 use ###### ##0.00, all Decimal-aligned. Read as .NET custom
            // formats, 1.5 prints as 1.5 in the first pair and 1.23456 rounds to 1.2346. In the
            // second pair, 1234567.5 prints as 1234 567.50: the last three digits fill ##0 and the
            // rest fill the placeholders before the literal space.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The Y and Z suffixes appear only in columns 2, 3, 12, 13 and 14 (12Z, 33Y, 22Y, 22Y,
            // 13Z). Every other width code in this row ends in X.
            Rtf("p01", "12Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ##0.####", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ##0.####", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 keeps p01's fifteen-column count and alignments, but every flag is false and
            // most columns are Arial9Bold. Its second, third and fourteenth columns are 13X, 41X
            // and 21X where p01 has 12Z, 33Y and 13Z.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "41X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 0.0000# pattern differs from p01's 0.####. As a .NET custom format it always
            // shows four decimals and at most five, so 1.5 prints as 1.5000 and 1.23456 keeps all
            // five digits.
            Rtf("p02", "###### ##0.0000#", Fonts.Arial9, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ##0.0000#", Fonts.Arial9Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ##0.00", Fonts.Arial9Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ##0.00", Fonts.Arial9Bold, Alignment.Decimal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "22Y", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "22Y", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "21X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 and P01 differ from p00 and p01 only by the upper-case first letter of the key.
            // Their column lists match entry for entry.
            Rtf("P00", "2X", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "33X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("P01", "4X", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "12Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "33Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###### ##0.####", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###### ##0.####", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "22Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "13Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, MarginesInit and Skala run once each, after every Rtf call and before any
            // row-level call.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);

            Skala(1, 97);
            // Every row-level call below names a key already registered by Rtf.
            // SeparatorBeforeFirstColumn is called with false only for v01, m01, m02, m03 and p02.
            SeparatorBeforeFirstColumn("v01", false);
            // Each FormatRow call takes a key, five integers, a font and a color, and every call
            // passes a CourierNew font and Black. v01 is the only row with a nonzero third integer
            // (76).
            FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            // The n rows step their integers down. n01 has 2,0,0,2,2, n02 has 1,0,0,0,2 and n03
            // has 0,0,0,0,2. n05 has 2,0,0,2,0, and n04, n06 and n07 pass all zeros.
            FormatRow("n01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n03", 0, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            // n01, n02 and n03 get identical top and bottom borders with 0, 3, 1, 2, and the
            // bottom call adds a trailing 0. The 3 equals the number of columns each n row
            // registers.
            TopBorder("n01", 0, 3, 1, 2, KnownColor.Black);
            BottomBorder("n01", 0, 3, 1, 2, 0, KnownColor.Black);
            TopBorder("n02", 0, 3, 1, 2, KnownColor.Black);
            BottomBorder("n02", 0, 3, 1, 2, 0, KnownColor.Black);
            TopBorder("n03", 0, 3, 1, 2, KnownColor.Black);
            BottomBorder("n03", 0, 3, 1, 2, 0, KnownColor.Black);
            // n05 gets only a top border, and n04, n06 and n07 get no border call at all.
            TopBorder("n05", 0, 3, 1, 2, KnownColor.Black);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("m02", false);
            SeparatorBeforeFirstColumn("m03", false);
            // Each m row gets the same FormatRow integers (0,0,0,2,0) and a top border whose first
            // two integers are both 0. None of them gets a bottom border.
            FormatRow("m01", 0, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("m01", 0, 0, 1, 2, KnownColor.Black);
            FormatRow("m02", 0, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("m02", 0, 0, 1, 2, KnownColor.Black);
            FormatRow("m03", 0, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("m03", 0, 0, 1, 2, KnownColor.Black);
            SeparatorBeforeFirstColumn("p02", false);

            // The p rows use CourierNew12 and larger integers than the n and m rows. p01 and p02
            // differ only in the first integer (1 against 4), and P01 later repeats p02's integers
            // rather than p01's.
            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's borders pass 0 and 15, and 15 equals its column count. The third integer is 0
            // on the top border and 1 on the bottom border.
            TopBorder("p01", 0, 15, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 4, 0, KnownColor.Black);
            // p02 is the only row whose top and bottom borders start from different values: the
            // top starts at 0 and the bottom at 7, and both end at 9.
            TopBorder("p02", 0, 9, 0, 4, KnownColor.Black);
            BottomBorder("p02", 7, 9, 1, 4, 0, KnownColor.Black);
            // p21 and p22 use 3 as the third border integer on both top and bottom, unlike the 0
            // and 1 pairing used for p01, p02 and P01.
            TopBorder("p21", 0, 15, 3, 2, KnownColor.Black);
            BottomBorder("p21", 0, 15, 3, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 15, 3, 2, KnownColor.Black);
            BottomBorder("p22", 0, 15, 3, 2, 0, KnownColor.Black);
            // P01 is formatted last. Its borders pass 0 and 0 as the first two integers, where p01
            // passes 0 and 15.
            FormatRow("P01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("P01", 0, 0, 1, 4, 0, KnownColor.Black);
        }
    }
}
