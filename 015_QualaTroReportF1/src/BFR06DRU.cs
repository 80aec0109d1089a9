/*
 * Defines a report's row layouts and prints one closing block from them. Init registers named row
 * styles (p00 to p04, p07, p08, m10, m11), each as an ordered list of columns with width, font,
 * alignment and colours, and then adds separators, row formats and borders. A21 later uses style
 * p04 for a "SUMA" row and then draws an RTF block that holds a person's real name, read from
 * iksys.users for the id in t1[7]. After the block is drawn, the current vertical position goes
 * into the y field. Init must run before A21, because A21 refers to p04 by name.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1
{
    namespace LorneTo
    {
        
        public partial class BFR06DRU : ReportBase
        {
            /// <summary>
            /// Steps run in a fixed order: register the SUMA view, look up the person's name, load
            /// the RTF template, set its fields, draw it, record the y position, and only then
            /// remove SUMA. This keeps SUMA registered for the whole sequence.
            /// </summary>
            public void A21()
            {
                // Seven arguments, matching the seven columns that Init gives style p04. If p04
                // gains or loses a column, this call must change with it.
                tp = Tabl(-1, -1, -1, -1, 1, 2, 3);
                // The table is passed by the field name "tp" as a string, not as a value, so tp
                // has to be assigned on the line above before this call.
                DTVDru("SUMA", "p04", "tp");
                // The person id is bound through the :_osoba placeholder rather than pasted into
                // the SQL text, so the value in t1[7] cannot change the query's structure.
                SqlSetCommand(" SELECT real_name FROM iksys.users WHERE osoba=:_osoba ");
                SqlAddParameter("_osoba", t1[7]);
                // The slot number 3 ties this query to ReadSelect(3) below. Both calls must use
                // the same number, or the read comes from a different query.
                SqlOpenQuery(3);
                // Only the real_name column is selected, so Osoba[0], used below, is that name.
                this.Osoba = ReadSelect(3);
                // The section marker is built by appending the text of Kont[9] to "##SALDO2". For
                // example, if ToString(Kont[9]) gives "5", the marker becomes "##SALDO25".
                RtfToSpoolStream(sciezka, "OSOBA", "##SALDO2" + ToString(Kont[9]), "##");
                // The field list and the value list are set here under the names that Draw
                // receives below. The placeholder "<<osoba>>" and Osoba[0] are paired by position.
                Param("OSOBA_POLA", "<<osoba>>");
                Param("OSOBA_WART", Osoba[0]);
                Draw("RTF", 10, 0, 180, 10, "OSOBA", "OSOBA_POLA", "OSOBA_WART");
                // Saves the vertical position reached after the RTF block so that later output can
                // continue below it.
                this.y = this.GetPosY();
                DTVRemove("SUMA");
            }
            public void A99() { this.x = 1; }
            /// <summary>
            /// Each Rtf call appends one column to the named style, so the order of calls within a
            /// style is the left-to-right column order. Widths are given as a count followed by X.
            /// </summary>
            public override void Init()
            {
                // Style p00 has seven columns, 8+24+9+9+22+12+14 = 98 units wide. It is the only
                // style here that is not passed to SeparatorBeforeFirstColumn below.
                Rtf("p00", "8X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "24X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "22X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p00", "14X", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // Styles p01 and p02 are identical: seven bold, centred columns, 8+20+9+8+22+12+14
                // = 93 units.
                Rtf("p01", "8X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "20X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "8X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "22X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "12X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p01", "14X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "8X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "20X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "8X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "22X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "12X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p02", "14X", Fonts.Arial9Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // Style p03 uses the same first five widths as p04 but different alignments, and
                // both end in two numeric columns.
                Rtf("p03", "8X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p03", "24X", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p03", "9X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p03", "8X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p03", "22X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // The format has three sections, positive;negative;zero. So 1234567.5 prints as "1
                // 234 567.50", -1234567.5 prints as "-1 234 567.50", and zero prints as a blank.
                Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // Style p04 is the one A21 pairs with the seven-argument Tabl call. Its first four
                // columns are centred without the true flag, and its fifth column and both amount
                // columns set that flag.
                Rtf("p04", "8X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "24X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "9X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "8X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "22X", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // Styles p07 and p08 are identical five-column styles, 10+1+18+3+3 = 35 units,
                // drawn in CadetBlue instead of black.
                Rtf("p07", "10X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p07", "1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p07", "18X", Fonts.Arial9, Alignment.Justified, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p07", "3X", Fonts.Arial9, Alignment.Justified, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p07", "3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p08", "10X", Fonts.Arial9, Alignment.Left, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p08", "1X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p08", "18X", Fonts.Arial9, Alignment.Justified, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p08", "3X", Fonts.Arial9, Alignment.Justified, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                Rtf("p08", "3X", Fonts.Arial9, Alignment.Center, false, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.CadetBlue, System.Drawing.KnownColor.White);
                // Styles m10 and m11 each have a single 90X centred column in Verdana 8.5.
                Rtf("m10", "90X", Fonts.Verdana8_5, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                Rtf("m11", "90X", Fonts.Verdana8_5, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
                // Every style defined above except p00 gets this call with false.
                SeparatorBeforeFirstColumn("p01", false);
                SeparatorBeforeFirstColumn("p02", false);
                SeparatorBeforeFirstColumn("p03", false);
                SeparatorBeforeFirstColumn("p04", false);
                SeparatorBeforeFirstColumn("p07", false);
                SeparatorBeforeFirstColumn("p08", false);
                SeparatorBeforeFirstColumn("m10", false);
                SeparatorBeforeFirstColumn("m11", false);
                // Style p01 gets 2 as its second argument, while p02, p03 and p04 get 1. The
                // remaining arguments and the font are the same for all four.
                FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
                TopBorder("p01", 1, 7, 0, 3, System.Drawing.KnownColor.Black);
                BottomBorder("p01", 1, 7, 0, 3, 0, System.Drawing.KnownColor.Black);
                FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
                TopBorder("p02", 1, 7, 0, 3, System.Drawing.KnownColor.Black);
                BottomBorder("p02", 1, 7, 0, 3, 0, System.Drawing.KnownColor.Black);
                FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
                TopBorder("p03", 1, 7, 0, 3, System.Drawing.KnownColor.Black);
                BottomBorder("p03", 1, 7, 0, 3, 0, System.Drawing.KnownColor.Black);
                FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
                // The p04 borders start at 5 instead of the 1 used for p01 to p03. Both ranges end
                // at 7, which equals the number of columns in these styles.
                TopBorder("p04", 5, 7, 0, 3, System.Drawing.KnownColor.Black);
                BottomBorder("p04", 5, 7, 0, 3, 0, System.Drawing.KnownColor.Black);
                // Style m10 gets zeros throughout and Courier New 11. Style m11 is given no row
                // format or borders.
                FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            }
        }
    }
}
