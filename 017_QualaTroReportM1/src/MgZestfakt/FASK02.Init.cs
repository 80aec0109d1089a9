/*
 * Sets up the FASK02 report's row styles in one override of Init from ReportBase, without reading
 * data or drawing anything itself. It first registers column entries through Rtf for sixteen row
 * keys: three entries for each x key and seven for each p key. It then calls Rozmiar and Skala,
 * and finally adds row formatting and top and bottom borders for ten of those keys. The row key
 * strings are the only link between these calls, so renaming a key means changing every call that
 * passes it.
 */
using System.Windows.Forms;
using System.Drawing;
using QualaTro.Algor;
using QualaTro.Report.M1;
using System.Drawing.Printing;
using System.Net.Mail;


namespace                QualaTro.Report.M1.MgZestfakt {
public partial class FASK02 : ReportBase {

/// <summary>
/// The calls run in a fixed order: all Rtf column entries first, then Rozmiar and Skala, then
/// SeparatorBeforeFirstColumn, FormatRow and the border calls.
/// </summary>
public override void Init(){

// Keys x00 to x04 each get three entries with the specs 37X, 5X and 43X, in that order, all in
// Tahoma10 with DarkSlateGray passed for both colour arguments; only the alignment and the boolean
// change between keys.
Rtf("x00", "37X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x00", "5X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x00", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

// x01 centres all three of its entries.
Rtf("x01", "37X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x01", "5X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x01", "43X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

// x02 aligns its entries right, centre and left, so the middle entry sits between text pushed
// toward it from both sides.
Rtf("x02", "37X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x02", "5X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x02", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

// x03 differs from x02 only in right-aligning its last entry.
Rtf("x03", "37X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x03", "5X", Fonts.Tahoma10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x03", "43X", Fonts.Tahoma10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

// x04 is the only x key that passes false for the boolean, on all three entries.
Rtf("x04", "37X", Fonts.Tahoma10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x04", "5X", Fonts.Tahoma10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
Rtf("x04", "43X", Fonts.Tahoma10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

// Each p key gets seven entries. p21, p22 and p00 are identical to each other: centred Arial8 with
// true and no colour arguments, using the specs 14X, 31X, 3X, 11X, 11X, 13X and 13X.
Rtf("p21", "14X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "31X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p21", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);


Rtf("p22", "14X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "31X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p22", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);


Rtf("p00", "14X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "31X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);
Rtf("p00", "13X", Fonts.Arial8, Alignment.MiddleCenter, true);

// From p01 on, the last four entries use numeric patterns in place of the 11X and 13X specs. Read
// as .NET custom numeric format strings inside braces, each has a positive, a negative and a zero
// section, and the zero section is a single space, so a value of 0 comes out blank.
Rtf("p01", "14X", Fonts.Arial8, Alignment.MiddleLeft, true);
Rtf("p01", "31X", Fonts.Arial8, Alignment.MiddleLeft, true);
Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleLeft, true);
// The positive section of this first numeric entry ends in 0.## while its negative section and the
// other three entries end in 0.00. For example, 12.5 shows as 12.5 here but -12.5 shows as -12.50.
Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true);
Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true);
Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true);
Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true);

// p02 repeats p01 entry for entry but passes Navy for both colour arguments.
Rtf("p02", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "31X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy);
Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Navy, KnownColor.Navy);


// p03 puts its first entry in Arial9Bold and the rest in Arial8Bold, and passes false on its first
// two entries only.
Rtf("p03", "14X", Fonts.Arial9Bold, Alignment.MiddleLeft, false);
Rtf("p03", "31X", Fonts.Arial8Bold, Alignment.MiddleLeft, false);
Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.MiddleLeft, true);
Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true);
Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true);
Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true);
Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.MiddleRight, true);

// p04 leaves the boolean out on its first six entries and passes true only on the last, so those
// six get whatever default Rtf declares for it.
Rtf("p04", "14X", Fonts.Arial8, Alignment.MiddleLeft);
Rtf("p04", "31X", Fonts.Arial8, Alignment.MiddleLeft);
Rtf("p04", "3X", Fonts.Arial8, Alignment.MiddleLeft);
Rtf("p04", "{######## ### ##0.##;-######## ### ##0.00; }" , Fonts.Arial8, Alignment.MiddleRight);
Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }" , Fonts.Arial8, Alignment.MiddleRight);
Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }" , Fonts.Arial8, Alignment.MiddleRight);
Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }" , Fonts.Arial8, Alignment.MiddleRight, true);


// p11 is Maroon and uses 31Y rather than 31X for its second entry, as do p12, p61 and p62.
Rtf("p11", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "31Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);



// p12 matches p11 entry for entry except that it is Green.
Rtf("p12", "14X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "31Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p12", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);



// p61 differs from p11 only by passing false on its first entry.
Rtf("p61", "14X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "31Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);
Rtf("p61", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon);

// p62 differs from p12 in the same single way that p61 differs from p11.
Rtf("p62", "14X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Green, KnownColor.Green);
Rtf("p62", "31Y", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green);
Rtf("p62", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Green, KnownColor.Green);
Rtf("p62", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p62", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p62", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);
Rtf("p62", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Green, KnownColor.Green);

Rozmiar(0,0);
Skala(100,100);
// inicjalizacja formatek wierszy

SeparatorBeforeFirstColumn("x04", false);

// x00 gets no FormatRow or border call, and x01 is the only x key given a TopBorder. x01 and x04
// pass the same BottomBorder arguments.
FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

// x02 and x03 receive identical FormatRow arguments and no borders at all.
FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

// x04 shares x01's font, colour and middle arguments but passes 1 and 0 where x01 passes 4 and 4.
FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

// All p rows use CourierNew12 with no colour argument, and only the first argument changes among
// them: 0 for p01 and p04, 1 for p02 and p22, 4 for p03, and 2 for p21. p00, p11, p12, p61 and p62
// get no FormatRow or border calls.
FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12);	// wiersz normalny
FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12);	// ujemnawartosc 
FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12);	// wiersz wazny wytłuszczony
FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12);	// wiersz vat 
FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12);	// wiersz normalny
FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12);


// Most p borders pass 7 as the second argument. p01's top, p21's bottom and p22's top pass 0
// instead.
TopBorder("p01", 0, 0, 0, 2);	// wiersz normalny
BottomBorder("p01", 0, 7, 0, 2, 0);	// wiersz normalny
TopBorder("p02", 0, 7, 0, 2);	// ujemnawartosc 
BottomBorder("p02", 0, 7, 0, 2, 0);	// ujemnawartosc 
// p03 is the only p key passing 1 as the third argument, on both its top and its bottom border.
TopBorder("p03", 0, 7, 1, 2); 	// wiersz wazny wytłuszczony     
BottomBorder("p03", 0, 7, 1, 2, 0);	// wiersz wazny wytłuszczony     
TopBorder("p04", 0, 7, 0, 2);	// wiersz vat     
BottomBorder("p04", 0, 7, 0, 2, 0);	// wiersz vat     
TopBorder("p21", 0, 7, 0, 2);	// wiersz normalny
BottomBorder("p21", 0, 0, 0, 2, 0);	// wiersz normalny
TopBorder("p22", 0, 0, 0, 2);	// wiersz normalny
// p22's bottom border is the only one here passing 2 as its third argument.
BottomBorder("p22", 0, 7, 2, 2, 0);	// wiersz normalny

}

}
}
