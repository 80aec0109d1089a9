/*
 * Defines the layout of the ZLECWARSZTAT1 report inside Init. It first issues, for each row key, a
 * sequence of Rtf calls, each with a format string, a font, an alignment, a flag and three
 * colours. It then sets page margins, orientation and scale, and finally applies FormatRow,
 * TopBorder and BottomBorder to most of the keys. Keys fall into families by their first letter
 * (e, n, d, k, m, r). Within each family every row gets the same number of Rtf calls, and that
 * count is the second number passed to the family's border calls. Every colour argument is one of
 * the two locals, Black or White, and all settings go through inherited ReportBase methods.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class ZLECWARSZTAT1 : ReportBase
    {
        /// <summary>
        /// Order matters only in that column calls for a key come before that key's FormatRow and
        /// border calls. Rtf calls for the same key are listed in a fixed sequence that the later
        /// counts rely on.
        /// </summary>
        public override void Init()
        {
            // ink fills the first two colour slots of every Rtf call and the colour of every
            // FormatRow and border call, while paper fills only the third Rtf slot. Changing
            // either local therefore recolours the whole report.
            KnownColor ink = KnownColor.Black;
            KnownColor paper = KnownColor.White;

            // nagłówek
            Rtf("e01", "72X", Fonts.Arial11Bold, Alignment.MiddleCenter, false, ink, ink, paper);
            // e01, e02 and e03 differ only in alignment (centre, right, left); all three use the
            // 72X width, Arial11Bold and pass false for the flag.
            Rtf("e02", "72X", Fonts.Arial11Bold, Alignment.MiddleRight, false, ink, ink, paper);
            Rtf("e03", "72X", Fonts.Arial11Bold, Alignment.MiddleLeft, false, ink, ink, paper);

            // n00
            Rtf("n00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            // n00 tally: 1 + 1 + 16 + 1 = 19 Rtf calls, the same total as n21 and n22. The
            // n-family border calls later pass 19, so a column added or removed here leaves this
            // count and that 19 out of step.
            Rtf("n00", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            for (int i = 0; i < 16; i++)
                Rtf("n00", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("n00", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);

            // n01
            Rtf("n01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            // Unlike n00, the second column of n01 is left-aligned and the following columns use
            // digit formats instead of X widths.
            Rtf("n01", "15X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            // 13 columns of "####", then 3 of "#####", then one more "####" make 17 numeric
            // columns. Added to the two leading columns, that again totals 19.
            for (int i = 0; i < 13; i++)
                Rtf("n01", "####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);
            for (int i = 0; i < 3; i++)
                Rtf("n01", "#####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("n01", "####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);

            // n02
            Rtf("n02", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            // n02 repeats n01's column list exactly; the two rows differ only later, in their
            // FormatRow and border numbers.
            Rtf("n02", "15X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            for (int i = 0; i < 13; i++)
                Rtf("n02", "####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);
            for (int i = 0; i < 3; i++)
                Rtf("n02", "#####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("n02", "####", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);

            // n03
            Rtf("n03", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, ink, ink, paper);
            // n03 tally: 1 + 1 + 15 + 1 + 1 = 19. The first 17 calls pass false for the flag and
            // only the last two pass true, unlike the other n rows where every call passes true.
            Rtf("n03", "15X", Fonts.Arial8, Alignment.MiddleRight, false, ink, ink, paper);
            for (int i = 0; i < 15; i++)
                Rtf("n03", "4X", Fonts.Arial8, Alignment.MiddleCenter, false, ink, ink, paper);
            Rtf("n03", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("n03", "6X", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);

            // n21
            Rtf("n21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            // n21 matches n00 column for column except that its second column is left-aligned; n22
            // below differs only in right-aligning that same column.
            Rtf("n21", "15X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            for (int i = 0; i < 16; i++)
                Rtf("n21", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("n21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);

            // n22
            Rtf("n22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("n22", "15X", Fonts.Arial8, Alignment.MiddleRight, true, ink, ink, paper);
            for (int i = 0; i < 16; i++)
                Rtf("n22", "4X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("n22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, ink, ink, paper);

            // d00
            Rtf("d00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            // d00 has eight columns, all centred Arial9, which is the count the d-family border
            // calls use.
            Rtf("d00", "7X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "35X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "15X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d00", "7X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);

            // d21
            Rtf("d21", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            // d21 keeps d00's eight-column count but with different widths, and its third column
            // uses a Y width instead of X.
            Rtf("d21", "38Y", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "6X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "17X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("d21", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);

            // d01
            Rtf("d01", "2X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // d01 mixes fonts: its second and seventh columns use Arial8 while the rest use
            // Arial9.
            Rtf("d01", "11X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d01", "40Y", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d01", "########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d01", "##########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // d01's value column has one more leading # than d02's ("#########0.00" against
            // "########0.00"). d01 also uses 11X/40Y/20X where d02 uses 9X/38X/17X.
            Rtf("d01", "#########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d01", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);

            // d02
            Rtf("d02", "2X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d02", "9X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d02", "38X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d02", "########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d02", "##########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d02", "########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("d02", "17X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("d02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);

            // k00, k21
            foreach (string row in new[] { "k00", "k21" })
            {
                // k00 and k21 share this list through the loop, but only k21 receives FormatRow
                // and border calls below; k00 gets its columns and nothing else.
                Rtf(row, "3X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "40X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "6X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "17X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "5X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            }

            // k01
            Rtf("k01", "3X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // k01 follows d01's pattern except for a 3X first column and a 48X Arial8 third column
            // in place of 40Y Arial9; the total is still eight.
            Rtf("k01", "11X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k01", "48X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k01", "########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k01", "##########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k01", "#########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k01", "20X", Fonts.Arial8, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k01", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);

            // k02
            Rtf("k02", "3X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // k02 mirrors d02 apart from a 3X first column and a 40X third column, keeping eight
            // calls to match the k-family borders.
            Rtf("k02", "9X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k02", "40X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k02", "########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k02", "##########", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k02", "########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("k02", "17X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("k02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);

            // m00
            Rtf("m00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            // m00 has ten centred Arial9 columns, the count the m-family border calls later use.
            Rtf("m00", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "26X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "5X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "7X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m00", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);

            // m21, m22
            foreach (string row in new[] { "m21", "m22" })
            {
                // m21 and m22 share this ten-column list; they are told apart only by their
                // FormatRow numbers.
                Rtf(row, "3X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "5X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "11X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "10X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "11X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "4X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "29X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "6X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "8X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "10X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            }

            // m01
            Rtf("m01", "3X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("m01", "5X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // The Z widths appear only in m01, in its third and seventh columns.
            Rtf("m01", "13Z", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            // This is the only column in the file whose format contains the date pattern
            // yyyy-MM-dd; it is centred, while its neighbours are left-aligned.
            Rtf("m01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            Rtf("m01", "8X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("m01", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("m01", "33Z", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
            Rtf("m01", "6X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("m01", "8X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            Rtf("m01", "#######0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);

            // m02
            Rtf("m02", "3X", Fonts.Arial9, Alignment.MiddleRight, false, ink, ink, paper);
            Rtf("m02", "5X", Fonts.Arial9, Alignment.MiddleRight, false, ink, ink, paper);
            Rtf("m02", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, ink, ink, paper);
            Rtf("m02", "10X", Fonts.Arial9, Alignment.MiddleLeft, false, ink, ink, paper);
            Rtf("m02", "11X", Fonts.Arial9, Alignment.MiddleLeft, false, ink, ink, paper);
            Rtf("m02", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, ink, ink, paper);
            Rtf("m02", "29X", Fonts.Arial9, Alignment.MiddleLeft, false, ink, ink, paper);
            Rtf("m02", "6X", Fonts.Arial9, Alignment.MiddleRight, false, ink, ink, paper);
            Rtf("m02", "8X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            // m02's numeric column carries two more leading # than m01's ("#########0.00" against
            // "#######0.00").
            Rtf("m02", "#########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);

            // r00, r21, r22
            foreach (string row in new[] { "r00", "r21", "r22" })
            {
                // r00, r21 and r22 (the heads' second line) share this single column list.
                Rtf(row, "3X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                // Each of the three r head rows has exactly three columns, matching the 3 passed
                // to the r-family border calls.
                Rtf(row, "43X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
                Rtf(row, "15X", Fonts.Arial9, Alignment.MiddleCenter, true, ink, ink, paper);
            }

            // r01, r02
            foreach (string row in new[] { "r01", "r02" })
            {
                Rtf(row, "3X", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
                Rtf(row, "43X", Fonts.Arial9, Alignment.MiddleLeft, true, ink, ink, paper);
                // The value column of r01/r02 uses the longest numeric format in the file, with
                // eleven # before "0.00".
                Rtf(row, "###########0.00", Fonts.Arial9, Alignment.MiddleRight, true, ink, ink, paper);
            }

            // Page-level settings are made after all column definitions; MarginesInit receives
            // four values and Skala the same value for both of its arguments.
            MarginesInit(1, 5, 5, 2);
            Orientacja(false);
            Skala(100, 100);

            // Only the three header rows receive SeparatorBeforeFirstColumn, each with false.
            foreach (string row in new[] { "e01", "e02", "e03" })
                SeparatorBeforeFirstColumn(row, false);

            // Every FormatRow call passes CourierNew12, although the columns themselves use Arial
            // fonts, and its third and fourth arguments are 0 in all calls. In the n family, the
            // fifth and sixth arguments equal the fourth and fifth border arguments of the same
            // row: for example, n02 passes 1,1 to both, and n03 passes 2,2.
            FormatRow("n21", 2, 0, 0, 0, 2, Fonts.CourierNew12, ink);
            FormatRow("n22", 1, 0, 0, 0, 2, Fonts.CourierNew12, ink);
            FormatRow("n01", 0, 0, 0, 0, 1, Fonts.CourierNew12, ink);
            FormatRow("n02", 1, 0, 0, 1, 1, Fonts.CourierNew12, ink);
            FormatRow("n03", 1, 0, 0, 2, 2, Fonts.CourierNew12, ink);
            // The 19 here is the Rtf count of every n row. n00 gets no FormatRow or border call,
            // so only n21, n22, n01, n02 and n03 are framed.
            TopBorder("n21", 0, 19, 0, 2, ink);
            // BottomBorder takes one more argument than TopBorder, and that argument is 0 in every
            // call in this method.
            BottomBorder("n21", 0, 19, 0, 2, 0, ink);
            TopBorder("n22", 0, 19, 0, 2, ink);
            BottomBorder("n22", 0, 19, 0, 2, 0, ink);
            TopBorder("n01", 0, 19, 0, 1, ink);
            BottomBorder("n01", 0, 19, 0, 1, 0, ink);
            TopBorder("n02", 0, 19, 1, 1, ink);
            BottomBorder("n02", 0, 19, 1, 1, 0, ink);
            TopBorder("n03", 0, 19, 2, 2, ink);
            BottomBorder("n03", 0, 19, 2, 2, 0, ink);

            // d00 is not formatted here. d21 and d02 pass 4 as the first number while d01 passes
            // 0, and all three use 3,3 for the last two numbers.
            FormatRow("d21", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("d01", 0, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("d02", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            foreach (string row in new[] { "d21", "d01", "d02" })
            {
                // The 8 matches the eight Rtf calls each d row received. Unlike the n family, the
                // border numbers (1,3) differ from the FormatRow numbers (3,3).
                TopBorder(row, 0, 8, 1, 3, ink);
                BottomBorder(row, 0, 8, 1, 3, 0, ink);
            }

            // The k rows repeat the d rows' numbers exactly: 4, 0, 4 for k21, k01 and k02, with
            // 3,3 after them.
            FormatRow("k21", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("k01", 0, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("k02", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            foreach (string row in new[] { "k21", "k01", "k02" })
            {
                TopBorder(row, 0, 8, 1, 3, ink);
                BottomBorder(row, 0, 8, 1, 3, 0, ink);
            }

            // m21 and m22 share one column list but get different numbers: m21 passes 2 and then
            // 3,1, and m22 passes 1 and then 1,3.
            FormatRow("m21", 2, 0, 0, 3, 1, Fonts.CourierNew12, ink);
            FormatRow("m22", 1, 0, 0, 1, 3, Fonts.CourierNew12, ink);
            FormatRow("m01", 0, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("m02", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            foreach (string row in new[] { "m21", "m22", "m01", "m02" })
            {
                // The 10 equals the column count of every m row; m00 is left out of both
                // formatting and borders.
                TopBorder(row, 0, 10, 1, 3, ink);
                BottomBorder(row, 0, 10, 1, 3, 0, ink);
            }

            // r21 and r22 share their columns with r00 but receive different formatting: 4 with
            // 3,3 for r21 against 1 with 1,3 for r22.
            FormatRow("r21", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("r22", 1, 0, 0, 1, 3, Fonts.CourierNew12, ink);
            FormatRow("r01", 0, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            FormatRow("r02", 4, 0, 0, 3, 3, Fonts.CourierNew12, ink);
            foreach (string row in new[] { "r21", "r22", "r01", "r02" })
            {
                // The 3 equals the three columns of each r row; r00 again receives no formatting
                // or borders.
                TopBorder(row, 0, 3, 1, 3, ink);
                BottomBorder(row, 0, 3, 1, 3, 0, ink);
            }
        }
    }
}
