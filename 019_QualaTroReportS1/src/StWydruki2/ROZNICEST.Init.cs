/*
 * Init fills in the layout of the ROZNICEST report by calling ReportBase helpers on string-keyed
 * rows. First, each Rtf call attaches one cell definition to a row key: a pattern string, a font,
 * an alignment, a boolean flag and three KnownColor values. The keys x00 to x04 form a
 * DarkSlateGray block of three-cell rows, and p00 to p08 are Black or DarkBlue table rows. After
 * that come the page margins and scaling, then separators, FormatRow and borders, all of which
 * name rows by the same keys. A key must therefore be spelled identically in both halves. Twin
 * rows repeat their definitions rather than share them, so an edit to one usually has to be copied
 * to the others.
 */
namespace QualaTro.Report.S1.StWydruki2
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class ROZNICEST : ReportBase
    {
        public override void Init()
        {
            // Every x row uses the same three patterns in the same order, "37X", "5X" and "34X",
            // with CourierNew10 and the same three colors. The x rows differ from each other only
            // in alignment and in the boolean argument. These x00 cells are all centered.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 repeats x00 cell for cell, except that all three cells are left-aligned.
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);   // header
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);     // header
            this.Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);   // header

            // x02 mixes alignments across its three cells: right, left, then center.
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);  // header
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);    // header
            this.Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);  // header

            // x03 matches x02 except for its last cell, which is right-aligned instead of
            // centered.
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);   // header of form
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);    // header of form
            this.Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);  // header of form

            // x04 is the only x row whose boolean argument is false, and it is also the only x row
            // passed to SeparatorBeforeFirstColumn below. Its first cell is right-aligned and the
            // other two are centered.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);   // header of form
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);    // header of form
            this.Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);  // header of form

            // p00 declares eleven cells with the pattern sequence 2, 16, 6, 7, 13, 12, 12, 14, 12,
            // 12, 4. p01 and p02 use 2, 19, 6, 11, 14, 15, 13, 15, 15, 14, 7 instead, and here the
            // second and third cells use Alignment.Default rather than Left. All p00 cells pass
            // true, as do all cells of p01 and p02.
            this.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // FK_Number
            this.Rtf("p00", "16X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // FK_Title
            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // hasRes
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // fin_AccountKod
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_OB
            this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WINIEN
            this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_MA
            this.Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WN
            this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WMA
            this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //  fin_saldo
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p02 have identical cell definitions. They differ only in the first FormatRow
            // argument (2 against 1), so a change to one row's cells normally belongs in the other
            // as well.
            this.Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // FK_Number
            this.Rtf("p01", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // FK_Title
            this.Rtf("p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // hasRes
            this.Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // fin_AccountKod
            this.Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_OB
            this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WINIEN
            this.Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_MA
            this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WN
            this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WMA
            this.Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //  fin_saldo
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These cells copy p01 exactly; see the FormatRow and border calls further down for
            // where the two rows part.
            this.Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // FK_Number
            this.Rtf("p02", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // FK_Title
            this.Rtf("p02", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // hasRes
            this.Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   // fin_AccountKod
            this.Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_OB
            this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WINIEN
            this.Rtf("p02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_MA
            this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WN
            this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // fin_WMA
            this.Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  //  fin_saldo
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03, p04 and p07 each declare ten cells, one fewer than p00 to p02. They are the
            // only rows that use Arial7, for their first cell. The second cell uses the "28Z"
            // pattern, the only pattern here ending in Z.
            this.Rtf("p03", "2X", Fonts.Arial7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // Pos
            this.Rtf("p03", "28Z", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // naz
            this.Rtf("p03", "6X", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // hasRes
            this.Rtf("p03", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Qty
            // The braces enclose three semicolon-separated sections, laid out like a .NET custom
            // numeric format (positive;negative;zero). Read that way, 1234567.5 becomes "1 234
            // 567.50" and -1234567.5 becomes "-1 234 567.50", taking its minus sign from the
            // second section. Zero, and any value that rounds to 0.00 such as 0.004, falls to the
            // third section, which holds only a space.
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscP
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscD
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // net
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // vat
            // In p03, p04 and p07 this fifth numeric cell and the trailing "6X" cell are the only
            // ones passing true; every earlier cell passes false.
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // gross
            this.Rtf("p03", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 is a cell-for-cell copy of p03. The two rows differ only in the first FormatRow
            // argument (4 against 2) and in their borders.
            this.Rtf("p04", "2X", Fonts.Arial7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // Pos
            this.Rtf("p04", "28Z", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // naz
            this.Rtf("p04", "6X", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // hasRes
            this.Rtf("p04", "11X", Fonts.Arial8, Alignment.Left ,false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Qty
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscP
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscD
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // net
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // vat
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // gross
            this.Rtf("p04", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 is the third identical copy of the p03 definitions. It is declared before p05
            // here, but every later call still finds it by its key.
            this.Rtf("p07", "2X", Fonts.Arial7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // Pos
            this.Rtf("p07", "28Z", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   // naz
            this.Rtf("p07", "6X", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // hasRes
            this.Rtf("p07", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Qty
            this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscP
            this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // iloscD
            this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // net
            this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // vat
            this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); // gross
            this.Rtf("p07", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05, p06 and p08 are the DarkBlue rows, with eleven cells each. Unlike p03, none of
            // their numeric cells passes true. Each ends with two "6X" cells that differ only in
            // that flag, the last one true.
            this.Rtf("p05", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // RECOUNT NUMBER
            this.Rtf("p05", "18X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);  // RECOUNT NAZWA
            this.Rtf("p05", "5X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // RECOUNT hasRes
            this.Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // RECOUNT KONTO
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscP
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscD
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // net
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // vat
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // gross
            this.Rtf("p05", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // p06 repeats p05 exactly, down to the pair of trailing "6X" cells.
            this.Rtf("p06", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // RECOUNT NUMBER
            this.Rtf("p06", "18X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);  // RECOUNT NAZWA
            this.Rtf("p06", "5X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // RECOUNT hasRes
            this.Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // RECOUNT KONTO
            this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscP
            this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscD
            this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // net
            this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // vat
            this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // gross
            this.Rtf("p06", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // p08 again repeats the p05 definitions. These three DarkBlue rows are also the p rows
            // given the same separator call as x04 below.
            this.Rtf("p08", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // NUMBER
            this.Rtf("p08", "18X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);  // NAZWA
            this.Rtf("p08", "5X", Fonts.Arial8, Alignment.Default, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);   // hasRes
            this.Rtf("p08", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // KONTO
            this.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscP
            this.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // iloscD
            this.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // net
            this.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // vat
            this.Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White); // gross
            this.Rtf("p08", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            this.Rtf("p08", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // NAGLOWEK
            this.MarginesInit(0, 5, 0, 0);
            // Skala runs once, after the margin setup and before any separator, FormatRow or
            // border call touches a row.
            this.Skala(100, 97);

            // This false flag matches the false boolean that x04 alone among the x rows carries in
            // its cell definitions.
            this.SeparatorBeforeFirstColumn("x04", false);

            // x01
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            
            // x01 is the only x row given a top border. Its top and bottom use the same second and
            // third arguments (3 and 1) but a different fourth one (4 on top, 2 at the bottom).
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            

            // x02 and x03 get all-zero numeric arguments apart from the shared 5, and no border
            // call follows for either of them.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 bottom border uses exactly the same arguments as the bottom border of x01.
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The same SeparatorBeforeFirstColumn call with false goes to the three DarkBlue rows,
            // so they match x04 in this respect.
            this.SeparatorBeforeFirstColumn("p05", false);
            this.SeparatorBeforeFirstColumn("p06", false);
            this.SeparatorBeforeFirstColumn("p08", false);

            // Among the p rows the third argument is always 0, where the x rows use 5. p01 and p02
            // take 3, 3 in the last two numeric places and every other p row takes 2, 2. The first
            // argument is 2, 1, 2 for p01 to p03 and 4 for p04 to p08.
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p08", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);


            // p1
            this.TopBorder("p01", 0, 11, 1, 3, KnownColor.Black);
            // p01 and p02 use identical top and bottom borders, both with 11 as the second
            // argument and 3 as the fourth. They are the only p rows with 3 in that place.
            this.BottomBorder("p01", 0, 11, 1, 3, 0, KnownColor.Black);

            // P2
            this.TopBorder("p02", 0, 11, 1, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 11, 1, 3, 0, KnownColor.Black);

            // P3
            this.TopBorder("p03", 0, 11, 2, 2, KnownColor.Black);
            // p03 top border is the only border call in Init with 2 as the third argument. Its
            // bottom border drops the second argument to 0.
            this.BottomBorder("p03", 0, 0, 1, 2, 0, KnownColor.Black);

            // P4
            this.TopBorder("p04", 0, 0, 1, 2, KnownColor.Black);
            // p04 is closed on both sides with the same arguments, 0 as the second argument top
            // and bottom.
            this.BottomBorder("p04", 0, 0, 1, 2, 0, KnownColor.Black);

            // P5
            this.TopBorder("p05", 0, 11, 1, 2, KnownColor.Black);
            // p05 puts 11 in the second argument of its top border and 0 at the bottom. p06 and
            // p08 do the reverse, so these rows are opposite at their top and bottom edges.
            this.BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);

            // P6
            this.TopBorder("p06", 0, 0, 1, 2, KnownColor.Black);
            this.BottomBorder("p06", 0, 11, 1, 2, 0, KnownColor.Black);

            // P7
            this.TopBorder("p07", 0, 0, 1, 2, KnownColor.Black);
            // This is the only border call in Init whose first argument is non-zero (4). p07 also
            // ends with 11 in the second argument, like p06 and p08.
            this.BottomBorder("p07", 4, 11, 1, 2, 0, KnownColor.Black);

            // P8
            this.TopBorder("p08", 0, 0, 1, 2, KnownColor.Black);
            // p08 borders match p06 exactly. This is the last step of Init, so nothing here
            // depends on running after it.
            this.BottomBorder("p08", 0, 11, 1, 2, 0, KnownColor.Black);
        }
    }
}
