/*
 * Sets up the fixed layout of one report by overriding Init from ReportBase with literal values
 * only. It first registers six style entries for each of nine row keys. Each entry has a text
 * pattern, a font, an alignment, a flag and three colors. Three report-wide calls follow.
 * Row-level settings, separators and top and bottom borders are then added for some of those keys.
 * Nothing is read from data, and the constructor adds nothing.
 */
using System.Drawing;
using QualaTro.Algor;

using Sr=QualaTro.Algor.Fonts;
using A=QualaTro.Algor.Alignment;

namespace QualaTro.Report.M1.OCWydruki {
public partial class BOCR02DRUPZ : ReportBase {
  /// <summary>
  /// Every call takes a row key string first, and that key links the style entries to the later
  /// separator, FormatRow and border calls, so renaming a key means changing it in each call that
  /// uses it. p00 and P00, and p01 and P01, differ only in letter case and are passed as separate
  /// keys with different settings.
  /// </summary>
  public override void Init()
  {
    // p21 has six entries, all Tahoma9, centred, black on white, with the flag set only on the
    // sixth. Keep the six-entry order when editing, since every key lists its entries in one fixed
    // sequence.
    Rtf(@"p21", @"5X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 1
    Rtf(@"p21", @"40X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 2
    Rtf(@"p21", @"10X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 3
    Rtf(@"p21", @"12X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 4
    Rtf(@"p21", @"12X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 5
    Rtf(@"p21", @"20X", Sr.Tahoma9, A.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 6
    // p22 matches p21 entry for entry; the two keys differ only in their FormatRow and border
    // numbers below.
    Rtf(@"p22", @"5X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 7
    Rtf(@"p22", @"40X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 8
    Rtf(@"p22", @"10X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 9
    Rtf(@"p22", @"12X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 10
    Rtf(@"p22", @"12X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 11
    Rtf(@"p22", @"20X", Sr.Tahoma9, A.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 12
    // p00 uses red for the first two colors and white for the third, and sets the flag on all six
    // entries. All entries are MiddleLeft except the fourth, which is MiddleCenter.
    Rtf(@"p00", @"5X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 13
    Rtf(@"p00", @"40X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 14
    Rtf(@"p00", @"10X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 15
    Rtf(@"p00", @"12X", Sr.Tahoma9, A.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 16
    Rtf(@"p00", @"12X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 17
    Rtf(@"p00", @"20X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 18
    // P00 matches p00 except that its first pattern is 6X instead of 5X, the same first pattern
    // p01 and P01 use.
    Rtf(@"P00", @"6X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 19
    Rtf(@"P00", @"40X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 20
    Rtf(@"P00", @"10X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 21
    Rtf(@"P00", @"12X", Sr.Tahoma9, A.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 22
    Rtf(@"P00", @"12X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 23
    Rtf(@"P00", @"20X", Sr.Tahoma9, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 24
    // p01 differs from P01 only in its second pattern, 40Y instead of 40X. The fourth and fifth
    // entries use the pattern "## ### ##0." right-aligned, the fourth in CourierNew9 and the fifth
    // in Tahoma9.
    Rtf(@"p01", @"6X", Sr.Tahoma9, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 25
    Rtf(@"p01", @"40Y", Sr.Tahoma9, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 26
    Rtf(@"p01", @"10X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 27
    Rtf(@"p01", @"## ### ##0.", Sr.CourierNew9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          28
    Rtf(@"p01", @"## ### ##0.", Sr.Tahoma9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          29
    Rtf(@"p01", @"20X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 30
    Rtf(@"P01", @"6X", Sr.Tahoma9, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 31
    Rtf(@"P01", @"40X", Sr.Tahoma9, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 32
    Rtf(@"P01", @"10X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 33
    Rtf(@"P01", @"## ### ##0.", Sr.CourierNew9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          34
    Rtf(@"P01", @"## ### ##0.", Sr.Tahoma9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          35
    Rtf(@"P01", @"20X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 36
    // p02 right-aligns its first entry and centres its second, unlike the MiddleLeft used by p01
    // and P01. It uses Tahoma9Bold for the third and fifth entries and keeps the same pattern in
    // the fourth and fifth, but uses Tahoma9 rather than CourierNew9 in the fourth.
    Rtf(@"p02", @"6X", Sr.Tahoma9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 37
    Rtf(@"p02", @"40X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 38
    Rtf(@"p02", @"10X", Sr.Tahoma9Bold, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 39
    Rtf(@"p02", @"## ### ##0.", Sr.Tahoma9, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          40
    Rtf(@"p02", @"## ### ##0.", Sr.Tahoma9Bold, A.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                          41
    Rtf(@"p02", @"20X", Sr.Tahoma9, A.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 42
    // d00 and d01 switch to Tahoma11 and to their own pattern sequence 7X, 5X, 7X, 12X, 7X, 8X.
    // d00 is red, with the flag set throughout, like p00.
    Rtf(@"d00", @"7X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 43
    Rtf(@"d00", @"5X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 44
    Rtf(@"d00", @"7X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 45
    Rtf(@"d00", @"12X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //                                 46
    Rtf(@"d00", @"7X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 47
    Rtf(@"d00", @"8X", Sr.Tahoma11, A.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);    //                                 48
    // d01 is black with the flag cleared, and it bolds only its first and fourth entries.
    Rtf(@"d01", @"7X", Sr.Tahoma11Bold, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 49
    Rtf(@"d01", @"5X", Sr.Tahoma11, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 50
    Rtf(@"d01", @"7X", Sr.Tahoma11, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 51
    Rtf(@"d01", @"12X", Sr.Tahoma11Bold, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //                                 52
    Rtf(@"d01", @"7X", Sr.Tahoma11, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 53
    Rtf(@"d01", @"8X", Sr.Tahoma11, A.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    //                                 54
    
    // These report-wide calls take fixed numbers: 0 and 0 here, four equal values of 2 for
    // MarginesInit, and 100 and 100 for Skala.
    Rozmiar(0, 0); //                                                                     55
    MarginesInit(2, 2, 2, 2); //                                                    56
    Skala(100, 100); //                                                                   57

    // In this method SeparatorBeforeFirstColumn is called with false only for p01, P01 and p02
    // here and for d01 further down. No other key gets this call.
    SeparatorBeforeFirstColumn("p01", false); //                                                68
    SeparatorBeforeFirstColumn("P01", false); //                                                69
    SeparatorBeforeFirstColumn("p02", false); //                                                70
  
    // The five FormatRow calls differ only in their second argument, 4, 1, 1, 0 and 2 for p21,
    // p22, p01, P01 and p02. d01 below also differs in its fourth argument, 4 instead of 0.
    FormatRow("p21", 4, 0, 0, 3, 3, Sr.CourierNew12, KnownColor.Black); //  Producent, adres                                73
    FormatRow("p22", 1, 0, 0, 3, 3, Sr.CourierNew12, KnownColor.Black); //  <w kot. OCP1> Czekolada na miodzie, 3 szt x 100g         74
    FormatRow("p01", 1, 0, 0, 3, 3, Sr.CourierNew12, KnownColor.Black); //  <w kot. towar> opak.zb.                                   76
    FormatRow("P01", 0, 0, 0, 3, 3, Sr.CourierNew12, KnownColor.Black); //  <w kot. towar> opak.zb.                                   77
    FormatRow("p02", 2, 0, 0, 3, 3, Sr.CourierNew12, KnownColor.Black); //  Suma opak. 10 Suma opak. zb. 20                           77

    // Each border call takes the key, two numbers that vary per key, then 1, 3 and black.
    // BottomBorder adds a 0 before the color. p21 uses 0 and 6 on both edges, while p01 and P01
    // below use 0 and 0.
    TopBorder("p21", 0, 6, 1, 3, KnownColor.Black); //   2                               96
    BottomBorder("p21", 0, 6, 1, 3, 0, KnownColor.Black); //   2   196
    TopBorder("p22", 0, 10, 1, 3, KnownColor.Black); //   2                              97
    BottomBorder("p22", 0, 6, 1, 3, 0, KnownColor.Black); //    2  197
    TopBorder("p01", 0, 0, 1, 3, KnownColor.Black); //   2                                  98
    BottomBorder("p01", 0, 0, 1, 3, 0, KnownColor.Black); //    2  198
    TopBorder("P01", 0, 0, 1, 3, KnownColor.Black); //   2                                  99
    BottomBorder("P01", 0, 0, 1, 3, 0, KnownColor.Black); //    2  199
    // p02 is the only key whose TopBorder starts at 2 rather than 0. Its BottomBorder starts at 0,
    // and both of its border calls use 5 as the second number.
    TopBorder("p02", 2, 5, 1, 3, KnownColor.Black); //   2                                100
    BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black); //    2  200

    // d01 is configured after all the p rows, with the same kinds of calls: separator off, one
    // FormatRow, and a border pair with the same numbers as p01. p00, P00 and d00 receive style
    // entries but no row or border call in this method.
    SeparatorBeforeFirstColumn("d01", false); //                                            97

    FormatRow("d01", 1, 0, 4, 3, 3, Sr.CourierNew12, KnownColor.Black); //  <w kot. KIE> dukument.                                   100

    TopBorder("d01", 0, 0, 1, 3, KnownColor.Black); //   2                                 116
    BottomBorder("d01", 0, 0, 1, 3, 0, KnownColor.Black); //    2 216

  } // Init                                                                                       599

                      
  /// <summary>
  /// The constructor body is empty, so everything this class contributes to the layout is set up in
  /// Init.
  /// </summary>
  public BOCR02DRUPZ() {

  } //                                                                                           630

} //726
}
