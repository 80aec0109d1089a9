/*
 * Prints the closing block of the WZ invoice, with a layout chosen by the value of TKlient[17],
 * which must be 2, 3 or 4; any other value prints nothing. Every branch runs the same steps:
 * spacing, a DTVDru call, an optional weight line, two rows of TKlient entries, signature
 * captions, then the supplier and order numbers from TZam. The branches differ only in the style
 * key and in how many TKlient entries each row gets.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz {
  /// <summary>Raport Faktura WZ</summary>
  public partial class WZFAKTURA1 : ReportBase {
    public void A83() {
// The value 2 passes TKlient[18..19] and [22..23]; the value 3 adds [20] and [24], and the value 4
// adds [21] and [25].
if (TKlient[17] == 2) {
    LineMoveAwans(1, "q02");
    LineMin(8, "q02");
    LineMove(1, "q02");
    DTVDru("FK", "p04", "tp");
    LineMove(1, "q02");
    // When waga is zero the weight line is skipped. Either way waga is then reset to 0, so the
    // next call starts counting from zero.
    if (waga != 0m) {
        DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
    }
    waga = 0m;
    LineMove(1, "q02");
    DruP("q02", TKlient[18], TKlient[19]);
    LineMove(1, "q02");
    DruP("q02", TKlient[22], TKlient[23]);
    DruP("q02", "Podpis i data", "Podpis i data");
    LineMove(2, "q02");
    // Each number is skipped when its TZam entry equals "NIE". The supplier number (TZam[1])
    // prints before the order number (TZam[0]).
    if (TZam[1] != "NIE") {
        DruP("q05", "Nr dostawcy:", TZam[1]);
    }
    if (TZam[0] != "NIE") {
        DruP("q05", "Nr zamówienia:", TZam[0]);
    }
} else if (TKlient[17] == 3) {
    LineMoveAwans(1, "q03");
    LineMin(8, "q03");
    LineMove(1, "q03");
    DTVDru("FK", "p04", "tp");
    // In all three branches, spacing around the weight line goes back to "q02" whatever style
    // opened the block.
    LineMove(1, "q02");
    if (waga != 0m) {
        DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
    }
    waga = 0m;
    LineMove(1, "q02");
    DruP("q03", TKlient[18], TKlient[19], TKlient[20]);
    LineMove(1, "q03");
    DruP("q03", TKlient[22], TKlient[23], TKlient[24]);
    DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
    LineMove(2, "q02");
    if (TZam[1] != "NIE") {
        DruP("q05", "Nr dostawcy:", TZam[1]);
    }
    if (TZam[0] != "NIE") {
        DruP("q05", "Nr zamówienia:", TZam[0]);
    }
} else if (TKlient[17] == 4) {
    LineMoveAwans(1, "q04");
    LineMin(8, "q04");
    LineMove(1, "q04");
    DTVDru("FK", "p04", "tp");
    LineMove(1, "q02");
    if (waga != 0m) {
        DruP("q04", "Waga towaru: " + ToString(waga) + " kg", "", "", "");
    }
    waga = 0m;
    LineMove(1, "q02");
    DruP("q04", TKlient[18], TKlient[19], TKlient[20], TKlient[21]);
    LineMove(1, "q04");
    DruP("q04", TKlient[22], TKlient[23], TKlient[24], TKlient[25]);
    DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
    LineMove(2, "q02");
    if (TZam[1] != "NIE") {
        DruP("q05", "Nr dostawcy:", TZam[1]);
    }
    if (TZam[0] != "NIE") {
        DruP("q05", "Nr zamówienia:", TZam[0]);
    }
}

    } // A83
  } // public class WZFAKTURA1

} // namespace QualaTro.Report.M1.MgFakturaWz
