/*
 * Sets up the fixed layout of one report by overriding Init in a ReportBase subclass. It registers
 * formatting entries under eight row keys through Rtf, and each key receives eighteen calls in a
 * fixed order, each with a size string, a font, an alignment, a flag and three colors. After the
 * entries it sets margins, orientation and scale. It then applies FormatRow and top and bottom
 * borders to six of the keys. The p00 and P00 keys get entries only, with no FormatRow or border
 * call.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
    using Algor;
    using System.Drawing;

    public partial class BPRO01ZC1_OUT : ReportBase
    {
        /// <summary>
        /// Every argument in this method is a literal and nothing is read or returned, so the
        /// layout does not depend on report data.
        /// </summary>
        public override void Init()
        {
            // This block and the P00 block are the only ones that pass Red as the first two
            // colors. All of their entries use Arial9, CENTER alignment and a true flag, so within
            // a block the entries differ only in their size strings.
            this.Rtf("p00", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P00 repeats the p00 block argument for argument, and the only difference is the
            // capital letter in the key. Editing one of the two blocks leaves the other as it was.
            this.Rtf("P00", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "8X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "15X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "16X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "4X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 keeps the eighteen-entry shape but changes several size strings from p00, for
            // example 13X in place of 11X for the second to fourth entries and 19X and 20X in
            // place of 15X and 16X. It right-aligns every entry in Black. Its first entry and last
            // six entries match p00's size strings.
            this.Rtf("p01", "3X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "19X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "20X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "5X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P02 and p02 below carry the same eighteen argument lists. Both keys later receive
            // their own FormatRow and border calls.
            this.Rtf("P02", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "13X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two 14Z entries, together with 17Y and 17Z further down, are the only size
            // strings in the method that do not end in X. They appear only under P02 and p02.
            this.Rtf("P02", "14Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "14Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The seventh through tenth entries switch to Arial9Bold with RIGHT alignment, while
            // the sixth stays Arial9 RIGHT. The entries after them return to Arial9, centered for
            // four entries and right-aligned for the last four.
            this.Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "4X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "17Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "17Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This block is identical to the P02 block above except for the case of the key.
            this.Rtf("p02", "3X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "13X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "17Y", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "17Z", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03, p04 and p05 share the size strings of their first ten entries and the
            // Arial9Bold styling of the sixth through tenth. They are the first blocks where the
            // flag is false for most entries. In p03 the flag is true only for the second,
            // twelfth, fourteenth and eighteenth entries.
            this.Rtf("p03", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleventh entry, 18X, is left-aligned Arial9 here and in p05 but bold and
            // right-aligned in p04.
            this.Rtf("p03", "18X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last entry, 8X LEFT with a true flag, is the same in p03, p04 and p05.
            this.Rtf("p03", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 copies p03 for its first nine entries and again from the thirteenth entry on. It
            // differs in the tenth through twelfth entries, which carry a true flag, and the
            // eleventh and twelfth also use Arial9Bold with RIGHT alignment.
            this.Rtf("p04", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This tenth entry is the only one of the first ten that differs among the three
            // blocks, with its flag true here and false in p03 and p05.
            this.Rtf("p04", "5X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both this 18X entry and the 20X entry below are bold and right-aligned only in p04.
            // In p03 they are Arial9, LEFT and CENTER respectively.
            this.Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "20X", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "10X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 matches p03 through the eleventh entry. It then sets the twelfth and fourteenth
            // flags to false, which leaves the second and eighteenth as its only true flags.
            this.Rtf("p05", "3X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "9X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.Arial9Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "18X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "20X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "10X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifteenth and sixteenth entries swap size strings compared with p03 and p04,
            // with 4X then 5X here and 5X then 4X there. Their alignments stay CENTER then LEFT in
            // the same positions.
            this.Rtf("p05", "4X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "5X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These three calls are the only ones in the method that take no row key. They sit
            // between the last Rtf call and the first FormatRow call.
            this.MarginesInit(0, 5, 0, 0);
            this.Orientacja(true);
            // The two values passed here differ, 100 and 94, unlike the paired equal values passed
            // to FormatRow below.
            this.Skala(100, 94);
            // Row formatting uses CourierNew12 for every key, a different font from the Arial9 and
            // Arial9Bold given to the entries above. The first argument is 4 for p01, p03, p04 and
            // p05, 0 for P02 and 1 for p02. The fourth and fifth arguments are 4 and 4 for p01,
            // P02 and p02, and 5 and 5 for p03 to p05.
            this.FormatRow("p01", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // P02 and p02 have identical entries and identical border calls, so this first
            // argument (0 here, 1 for p02) is the only setting that sets the two keys apart.
            this.FormatRow("P02", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // Each TopBorder and BottomBorder call passes 0 and 18, and 18 equals the number of
            // Rtf entries registered for every key. The fourth argument is 2 only for p01 and 1
            // for every other key.
            this.TopBorder("p01", 0, 18, 2, 4, KnownColor.Black);
            // BottomBorder takes one more argument than TopBorder, and it is 0 in every call in
            // this method.
            this.BottomBorder("p01", 0, 18, 2, 4, 0, KnownColor.Black);
            // The fifth border argument, 4 for p01, p02 and P02 and 5 for p03 to p05, equals the
            // fourth and fifth FormatRow values of the same key. Changing one of them without the
            // other breaks that match.
            this.TopBorder("p02", 0, 18, 1, 4, KnownColor.Black);
            this.BottomBorder("p02", 0, 18, 1, 4, 0, KnownColor.Black);
            this.TopBorder("P02", 0, 18, 1, 4, KnownColor.Black);
            this.BottomBorder("P02", 0, 18, 1, 4, 0, KnownColor.Black);
            // p03, p04 and p05 each get the same three calls in the order FormatRow, TopBorder,
            // BottomBorder, with identical arguments. The three keys therefore differ only in the
            // Rtf entries registered above.
            this.FormatRow("p03", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p03", 0, 18, 1, 5, KnownColor.Black);
            this.BottomBorder("p03", 0, 18, 1, 5, 0, KnownColor.Black);
            // Like p03 above, this key already has eighteen Rtf entries before its row formatting
            // and borders are applied. Every key passed to FormatRow or a border call appears in
            // the earlier Rtf calls.
            this.FormatRow("p04", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p04", 0, 18, 1, 5, KnownColor.Black);
            this.BottomBorder("p04", 0, 18, 1, 5, 0, KnownColor.Black);
            // p05 is the last key configured, so this FormatRow call and its two border calls end
            // the method.
            this.FormatRow("p05", 4, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p05", 0, 18, 1, 5, KnownColor.Black);
            this.BottomBorder("p05", 0, 18, 1, 5, 0, KnownColor.Black);
        }
    }
}
