/*
 * Configures the RANKING1 report through its single Init override, calling inherited ReportBase
 * helpers with literal arguments only; no field or parameter is read and nothing is computed. Init
 * first makes a long run of Rtf calls. Each call pairs a row key (x00 to x04, p00 to p03, P00 to
 * P02, p21, p22) with either a column spec such as "37X" or a numeric pattern, plus a font, an
 * alignment, a flag and three colors. It then calls Rozmiar, Skala and SeparatorBeforeFirstColumn
 * once each. It finishes with FormatRow, TopBorder and BottomBorder calls for most of those keys.
 * The key strings are the only link between these phases, so renaming a key means changing it
 * everywhere it appears.
 */
using System.Drawing;

using QualaTro.Algor;





namespace QualaTro.Report.F1.LorneTo
{
    public partial class RANKING1 : ReportBase
    {
        #region

        /// <summary>
        /// Takes no input and returns nothing, and every argument below is a literal, so the
        /// helpers receive the same values on each call. The calls for one key are grouped
        /// together. Every Rtf call uses one argument order: key, spec or pattern, font, alignment,
        /// flag, then three colors.
        /// </summary>
        public override void Init()
        {
            // Each x key gets exactly three Rtf calls, with the specs "37X", "5X" and "43X" in
            // that order. In x00 all three use Alignment.Middle and the flag true.
            Rtf("x00", "37X",
                Fonts.Tahoma10, Alignment.Middle, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            // All fifteen x calls share Tahoma10 and the colors DarkSlateGray, DarkSlateGray,
            // White. Only the alignment and the flag change from one x key to another.
            Rtf("x00", "5X",
                Fonts.Tahoma10, Alignment.Middle, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            // x00 gets no FormatRow or border call later in Init, so these three calls are all
            // this method sets for it.
            Rtf("x00", "43X",
                Fonts.Tahoma10, Alignment.Middle, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);

            // x01 uses Alignment.Bottom for all three specs and keeps the flag true. Later it gets
            // the heaviest x formatting: FormatRow with 4 and 2 in its last two numbers, plus both
            // a top and a bottom border.
            Rtf("x01", "37X",
               Fonts.Tahoma10, Alignment.Bottom, true,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.White);
            // Every x key lists its specs in the same order, "37X", "5X", "43X". A change made to
            // one x key alone leaves it out of step with the other four.
            Rtf("x01", "5X",
                Fonts.Tahoma10, Alignment.Bottom, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            Rtf("x01", "43X",
               Fonts.Tahoma10, Alignment.Bottom, true,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.White);

            // x02 is the first key whose alignments differ within the key: Normal for "37X",
            // Bottom for "5X" and Middle for "43X".
            Rtf("x02", "37X",
               Fonts.Tahoma10, Alignment.Normal, true,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.DarkSlateGray,
               System.Drawing.KnownColor.White);
            Rtf("x02", "5X",
                Fonts.Tahoma10, Alignment.Bottom, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            Rtf("x02", "43X",
                Fonts.Tahoma10, Alignment.Middle, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);

            // x03 uses Normal, Bottom, Normal. x02 and x03 later receive identical FormatRow
            // numbers and no borders, so these alignments are what set the two keys apart in this
            // method.
            Rtf("x03", "37X",
                Fonts.Tahoma10, Alignment.Normal, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            Rtf("x03", "5X",
                Fonts.Tahoma10, Alignment.Bottom, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            Rtf("x03", "43X",
                Fonts.Tahoma10, Alignment.Normal, true,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);

            // x04 is the only key in Init whose Rtf calls pass false for the flag, and it passes
            // false on all three specs. It is also the one key given to SeparatorBeforeFirstColumn
            // below, again with false.
            Rtf("x04", "37X",
                Fonts.Tahoma10, Alignment.Normal, false,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            // x04 aligns "37X" as Normal and the other two specs as Middle.
            Rtf("x04", "5X",
                Fonts.Tahoma10, Alignment.Middle, false,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);
            Rtf("x04", "43X",
                Fonts.Tahoma10, Alignment.Middle, false,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.DarkSlateGray,
                System.Drawing.KnownColor.White);

            // Each p and P key gets seven Rtf calls, all in Black, Black, White: three text specs
            // followed by four numeric patterns. p00 uses "13X", "6X", "39Y" with Tahoma9, Middle
            // for the specs and Alignment.Normal for the patterns.
            Rtf("p00", "13X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            // "6X" is the one spec shared by every p and P key, and it always comes second.
            Rtf("p00", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            // After "39Y" come four strings shaped like .NET custom numeric formats. They have
            // four, three, three and two leading '#' placeholders in front of the same " ###
            // ##0.00" tail. Read that way, "0.00" yields at least one integer digit and exactly
            // two decimals: 7 shows as 7.00 and 3.14159 as 3.14.
            Rtf("p00", "39Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("p00", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p00", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p00", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p00", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // p01 switches the text specs to "17Z", "6X", "42Y". p02, P01 and P02 use the same
            // three, and in Rtf these four keys differ from p00 only in their specs.
            Rtf("p01", "17Z",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p01", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            // "42Y" replaces p00's "39Y". The four numeric patterns after it are unchanged from
            // p00.
            Rtf("p01", "42Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("p01", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p01", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p01", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p01", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // p02 repeats p01's seven calls argument for argument. The two keys also get identical
            // FormatRow numbers (1, 0, 0, 2, 2) and identical border numbers below, so they match
            // throughout Init.
            Rtf("p02", "17Z",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p02", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p02", "42Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("p02", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p02", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p02", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p02", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // p03 mixes the two spec sets, taking "13X" and "6X" from p00 and "42Y" from p01. It
            // is the only key to use Tahoma9Bold, on all seven calls.
            Rtf("p03", "13X",
                Fonts.Tahoma9Bold, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p03", "6X",
                Fonts.Tahoma9Bold, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            // p03 aligns "42Y" as Normal, while p00 to p02 and P00 to P02 use Middle for their
            // third spec.
            Rtf("p03", "42Y",
                Fonts.Tahoma9Bold, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("p03", "#### ### ##0.00",
                Fonts.Tahoma9Bold, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p03", "### ### ##0.00",
                Fonts.Tahoma9Bold, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p03", "### ### ##0.00",
                Fonts.Tahoma9Bold, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p03", "## ### ##0.00",
                Fonts.Tahoma9Bold, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // P00 repeats p00's seven calls exactly, differing only in the case of the key's first
            // letter. Later calls address P01 and P02 but never P00 or p00.
            Rtf("P00", "13X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P00", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P00", "39Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci
            Rtf("P00", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("P00", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("P00", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("P00", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // P01 copies p01's Rtf arguments. The two part ways in FormatRow, where P01 gets 0, 0,
            // 0, 1, 1 instead of 1, 0, 0, 2, 2, and in the fourth border number, which is 1
            // instead of 2.
            Rtf("P01", "17Z",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P01", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P01", "42Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("P01", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("P01", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("P01", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("P01", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // P02 matches P01 everywhere in Init, just as p02 matches p01.
            Rtf("P02", "17Z",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P02", "6X",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("P02", "42Y",
                Fonts.Tahoma9, Alignment.Middle, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("P02", "#### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("P02", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("P02", "### ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("P02", "## ### ##0.00",
                Fonts.Tahoma9, Alignment.Normal, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);


            // p21 keeps p00's specs "13X", "6X", "39Y" but uses Verdana8 and Alignment.Bottom on
            // all seven calls. p21 and p22 are the only p keys whose numeric patterns are not
            // aligned Normal.
            Rtf("p21", "13X",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p21", "6X",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p21", "39Y",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);  
            //ilosc calosci
            Rtf("p21", "#### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p21", "### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p21", "### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p21", "## ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // p22's Rtf calls are identical to p21's. Later in Init the two keys differ only in
            // FormatRow's first number, 2 for p21 and 1 for p22.
            Rtf("p22", "13X",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p22", "6X",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            Rtf("p22", "39Y",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci
            Rtf("p22", "#### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc roznicy
            Rtf("p22", "### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //% calosci
            Rtf("p22", "### ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);
            //ilosc calosci sum
            Rtf("p22", "## ### ##0.00",
                Fonts.Verdana8, Alignment.Bottom, true,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.White);

            // Rozmiar, Skala and SeparatorBeforeFirstColumn each run once, after every Rtf call
            // and before any FormatRow or border call. New Rtf calls belong above this point to
            // keep that sequence.
            Rozmiar(0,0);
            Skala(1, 90);
            SeparatorBeforeFirstColumn("x04", false);


            // FormatRow takes a key, five integers, a font and a color. Every x key gets 5 as the
            // third integer, with CourierNew10 and DarkSlateGray. Every p and P key gets 0 there,
            // with CourierNew12 and Black.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x border calls pass 0 and 3, the same count as the three Rtf calls each x key
            // received; p and P keys pass 0 and 7 for their seven. x01's top border takes 4 as its
            // fourth number, the same value as FormatRow's fourth number on the line above.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one integer more than TopBorder, and that extra value is 0 in
            // every call in Init. x01's bottom border uses 2 where its top uses 4, matching
            // FormatRow's fifth number.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // x02 and x03 get identical FormatRow calls, with zeros everywhere except the shared
            // 5, and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 gets only a bottom border, unlike x01's top-and-bottom pair. Its fifth FormatRow
            // number, 2, equals that border's fourth number.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // The FormatRow calls for the p and P keys run p21, p22, p01, p02, p03, P01, P02,
            // which differs from the order of the Rtf blocks above. Every call names its key
            // explicitly.
            FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            // p01 and p02 share 1, 0, 0, 2, 2 here, and both use 2 on their borders below.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p03 has the largest first and fourth numbers among the p keys, 4 and 4. It is the
            // same key that uses Tahoma9Bold in its Rtf calls.
            FormatRow("p03", 4, 0, 0, 4, 2, Fonts.CourierNew12, KnownColor.Black);

            // P01 and P02 start with 0, while every other p key passed to FormatRow starts with 1,
            // 2 or 4.
            FormatRow("P01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("P02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);


            // Every p and P key that gets borders gets both a top and a bottom one with the same
            // numbers: 0, 7, 1, and then 1, 2 or 4. Only the BottomBorder calls add the trailing
            // 0.
            TopBorder("p21", 0, 7, 1, 1, KnownColor.Black);
            BottomBorder("p21", 0, 7, 1, 1, 0, KnownColor.Black);

            // p22's borders repeat p21's exactly, with 1 as the fourth number.
            TopBorder("p22", 0, 7, 1, 1, KnownColor.Black);
            BottomBorder("p22", 0, 7, 1, 1, 0, KnownColor.Black);

            // p01 and p02 use 2 as the fourth border number, matching their FormatRow's last two
            // numbers.
            TopBorder("p01", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);

            TopBorder("p02", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 2, 0, KnownColor.Black);

            // P01 and P02 use 1, the same value as their FormatRow's last two numbers.
            TopBorder("P01", 0, 7, 1, 1, KnownColor.Black);
            BottomBorder("P01", 0, 7, 1, 1, 0, KnownColor.Black);

            TopBorder("P02", 0, 7, 1, 1, KnownColor.Black);
            BottomBorder("P02", 0, 7, 1, 1, 0, KnownColor.Black);

            // p03's borders are the last calls in Init. Both use 4, the same value as p03's fourth
            // FormatRow number.
            TopBorder("p03", 0, 7, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 4, 0, KnownColor.Black);
        }

        #endregion
    }
}
