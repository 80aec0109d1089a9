/*
 * Sets up the layout of report WP02 in a single Init override on ReportBase. It registers per-row
 * column entries for fifteen row keys (x00–x04, n00–n01, m00–m01, p00–p02, r00–r02) through Rtf,
 * then sets a scale and a separator, and then applies row formatting and top and bottom borders.
 * Calls for the same key are consecutive. Each x key gets three Rtf calls and each of the other
 * ten keys gets seven. The styling calls at the end target only keys that the Rtf calls have
 * already registered.
 */
using System.Drawing;

using QualaTro.Algor;


namespace QualaTro.Report.W1.Wp01
{
    public partial class WP02 : ReportBase
    {

        /// <summary>
        /// Runs in three stages in this order: every Rtf registration first, then Skala and
        /// SeparatorBeforeFirstColumn, and last the FormatRow, TopBorder and BottomBorder calls.
        /// Each Rtf call passes a row key, a column token or format pattern, a font, an alignment,
        /// a boolean and three KnownColor values.
        /// </summary>
        public override void Init()
        {
            {
                // Each of x00 to x04 gets the tokens 37X, 5X and 43X in that order, which add up
                // to 37 + 5 + 43 = 85. All fifteen x entries use Tahoma10 and DarkSlateGray,
                // DarkSlateGray, White, so the x rows differ only in alignment and the boolean.
                this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                // x01 right-aligns all three entries, while x00 left-aligns all three.
                this.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                // Alignment is set per entry, so one row can mix alignments: x02 is Center, Right,
                // Left, and x03 is Center, Right, Center.
                this.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                // x04 is the only x row that passes false for the boolean, and it does so for all
                // three of its entries.
                this.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                this.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); ;
            };
            {
                // Each n row has seven entries with the tokens 4X, 49X, 5X, 13X, 17X, 16X and 10X.
                // These add up to 4 + 49 + 5 + 13 + 17 + 16 + 10 = 114. All non-x rows use Arial8
                // with Black, Black, White.
                this.Rtf("n00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "49X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "49X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // n01 matches n00 except that the third to fifth entries (5X, 13X, 17X) pass false
                // instead of true.
                this.Rtf("n01", "5X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("n01", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // r00 starts with 13X and 40X where the n rows start with 4X and 49X, so the total
                // stays 13 + 40 + 5 + 13 + 17 + 16 + 10 = 114. 13X is passed twice, in the first
                // and fourth positions. All entries are left-aligned, and only the last two pass
                // true.
                this.Rtf("r00", "13X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "13X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "17X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "16X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // m00 uses the same seven tokens as r00, but every entry is right-aligned and
                // passes true.
                this.Rtf("m00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // m01 uses 44X in second place and puts 16X and 13X in the fifth and sixth
                // positions where m00 has 17X and 16X. The total is still 13 + 44 + 5 + 13 + 16 +
                // 13 + 10 = 114.
                this.Rtf("m01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "44X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("m01", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // p00 has the same tokens, alignment and booleans as n01: false for the third to
                // fifth entries and true elsewhere.
                this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "49X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // p01 left-aligns its first three entries and right-aligns the last four. It
                // passes false from the third to the sixth entry.
                this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // 45Z and r01's 39Z are the only tokens ending in Z rather than X. With 45Z the
                // p01 tokens add up to 4 + 45 + 5 + 13 + 17 + 16 + 10 = 110, not 114.
                this.Rtf("p01", "45Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p01", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p01", "16X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p01", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // p02 repeats p01 entry for entry, except that it has 49X in second place instead
                // of 45Z.
                this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "49X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "16X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("p02", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // r01 and r02 start with 16X and a second token, then 5X, then three brace-wrapped
                // numeric patterns and a date-like pattern. All entries are left-aligned or
                // centered, and only the last one passes true.
                this.Rtf("r01", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r01", "39Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r01", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // Read as a .NET custom numeric format, the semicolons split the pattern into
                // positive, negative and zero sections. The spaces between the # placeholders are
                // literal characters, the .00 forces two decimals, and a zero value prints as 0.
                this.Rtf("r01", "{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // The negative section here has no minus sign, and under .NET rules an explicit
                // negative section adds none, so a negative value shows only its digits. The .##
                // keeps up to two decimals and drops trailing zeros.
                this.Rtf("r01", "{######## ### ##0.##;######## ### ##0.##;0}", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // This is the same as the previous pattern but with fixed .00 decimals. The
                // negative section again carries no minus sign.
                this.Rtf("r01", "{######## ### ##0.00;######## ### ##0.00;0}", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // This pattern is the seventh r01 entry and the only one in the row that passes
                // true. The same string is used for r02.
                this.Rtf("r01", "Add.MM.yyyy r. ", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "16X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "44X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // This differs from r01's matching entry only in the zero section, which is a
                // single space. So here a zero value prints blank rather than as 0.
                this.Rtf("r02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "{######## ### ##0.##;######## ### ##0.##;0}", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "{######## ### ##0.00;######## ### ##0.00;0}", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                this.Rtf("r02", "Add.MM.yyyy r. ", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); ;
            };
            {
                // The 85 here equals the sum of the x-row tokens (37 + 5 + 43).
                this.Skala(1, 85);
            }
            {
                // This applies to x04, which later also gets FormatRow and BottomBorder. x04 is
                // also the row whose Rtf entries all pass false.
                this.SeparatorBeforeFirstColumn("x04", false);
            }


            {
                // The x rows pass CourierNew10 and DarkSlateGray here, while their Rtf entries use
                // Tahoma10. The numeric arguments vary by row: x01 uses 4,0,5,4,2, x02 and x03 use
                // 0,0,5,0,0, and x04 uses 1,0,5,0,2.
                this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            }
            {
                // The 3 here equals the number of entries registered for each x row.
                this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            }
            {
                // x01 and x04 get identical BottomBorder arguments (0, 3, 1, 2, 0). Only x01 also
                // gets a TopBorder.
                this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            }

            {
                // x02 and x03 receive identical FormatRow arguments and no border calls.
                this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            }

            {
                this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            }
            {
                this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            }
            {
                this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            }

            {
                // The six non-x rows styled here share 0, 0, 2, 2, CourierNew12 and Black. Only
                // the second argument varies: 2 for n01 and p01, 1 for m01 and r01, and 4 for p02
                // and r02. x00, n00, m00, p00 and r00 get no FormatRow or border call in this
                // method.
                this.FormatRow("n01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                this.FormatRow("m01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                this.FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                this.FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                this.FormatRow("r01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                this.FormatRow("r02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            }

            {
                // n01 and m01 mirror each other: n01 has 7 on its top border and 0 on its bottom,
                // and m01 the reverse. Seven equals the number of entries each of these rows
                // registered.
                this.TopBorder("n01", 0, 7, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("n01", 0, 0, 0, 2, 0, KnownColor.Black);
            }
            {
                this.TopBorder("m01", 0, 0, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("m01", 0, 7, 0, 2, 0, KnownColor.Black);
            }
            {
                // p01 and p02 pass 4 for both their top and bottom borders, with otherwise the
                // same arguments as the other black rows.
                this.TopBorder("p01", 0, 4, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("p01", 0, 4, 0, 2, 0, KnownColor.Black);
            }

            {
                this.TopBorder("p02", 0, 4, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("p02", 0, 4, 0, 2, 0, KnownColor.Black);
            }

            {
                // r01 passes 0 on both borders, unlike r02, which passes 7 on both.
                this.TopBorder("r01", 0, 0, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("r01", 0, 0, 0, 2, 0, KnownColor.Black);
            }

            {
                // r02 is the only row given 7 on both its top and bottom borders.
                this.TopBorder("r02", 0, 7, 0, 2, KnownColor.Black);
            }
            {
                this.BottomBorder("r02", 0, 7, 0, 2, 0, KnownColor.Black);
            }
        }
    } // WP02{ 
} // END namespace QualaTro.Report.W1.Wp01{ 
