/*
 * Prints the filler rows of the report and sets up its row styles. FillEmptyRows picks a start
 * index from tq0 and k_pop, then prints one row per index up to k_max. For each row,
 * SelectRowStyle turns the numeric code in pi into a style name in the shared field p, and that p
 * is passed to DruT. DefineRowFormats registers the style names p01 to p09 that this path can
 * choose.
 */
#pragma warning disable 109
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414

using System;
using System.Xml.XPath;

using Microsoft.SqlServer.Server;
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk2 {
  public partial class KARTAKALK2 : ReportBase {
    public void FillEmptyRows() {
      // Null counters become 0, so the comparison and the loop bound below always have a number.
      this.k_pop = Coalesce(this.k_pop, 0);
      this.k_max = Coalesce(this.k_max, 0);
      if(this.dru_zero) {
        this.k = 0;
        this.k1 = -1;
        this.k2 = this.k_max;
        // k counts positions in tq0 while k1 keeps the last index whose value is at most k_pop.
        // Example: tq0 = [1, 3, 5, 7] and k_pop = 4 leave k1 = 1. If no value matches, k1 stays -1
        // and rows start at index 0.
        foreach (dynamic _ in this.tq0) {
          this.k1 = (_ <= this.k_pop) ? this.k : this.k1;
          this.k += 1;
        }
        // The bound k2 = k_max is inclusive, so tq1 and tq2 must be indexable up to k_max. With k1
        // = 1 and k_max = 4, rows 2, 3 and 4 are tried.
        for (dynamic i = this.k1 + 1; i <= this.k2; i++) {
          this.pi = this.tq2[i];
          // Codes of 99 or more print nothing for that index.
          if (this.pi < 99) {
             this.SelectRowStyle();
             // Only cell 1 of the shared TPuste array is replaced for each row. Its other cells
             // carry over unchanged from earlier rows.
             this.TPuste[1] = this.tq1[i];
             this.DruT(this.p, this.TPuste);
          }
        }
      }
      // This closing step runs whether or not dru_zero is set.
      this.LineMove(-1, "p10");
      // The array holds the style name "p10" followed by 16 empty strings.
      this.DruP(new string[] {"p10", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""});
    }
    public void SelectRowStyle() {
      this.p = "p01";
      // The int cast truncates, so a code of 2.7 selects "p02". Codes with no case of their own,
      // such as 0, 7 or 8, also fall back to "p02".
      switch (((int)this.pi)) {
        case 1:
          this.p = "p01";
          break;
        case 2:
          this.p = "p02";
          break;
        case 3:
          this.p = "p03";
          break;
        case 4:
          this.p = "p04";
          break;
        case 5:
          this.p = "p05";
          break;
        case 6:
          this.p = "p06";
          break;
        case 9:
          this.p = "p09";
          break;
        default:
          this.p = "p02";
          break;
      }
    }
    public void DefineRowFormats() {
Rtf("p21", "|4X!4XXXXX!4XXXXXXXXXXX!4XXXXXXXXXXXXXXXXXXX|5XXXXXXXXXXXX|5XXXXXX|5XXXXXX|5XXXXXXXXXXXXX|5XXXXXX|5XXXXXX|");
Rtf("p00", "|4X!4X!4XXXXXXXXXXXX!4XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX|6XXXXXXXXXXXX!6XXXXXX!5XXXXXX|6XXXXXXXXXXXXX!6XXXXXX!6XXXXXX|");
Rtf("p01", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("p02", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("p03", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("p04", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("p05", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("p06", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00;0.00}!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
// This template matches p01 except that the first amount of each group shows a blank in its zero
// section instead of 0.00.
Rtf("p09", "|4X!4ZZZZZZZ!4YZZZZZZZZZZZZZZZZ!4ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ|6{####### ### ##0.00;-####### ### ##0.00; }!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|6{####### ### ##0.00;-####### ### ##0.00; }!6{####0.00;-####0.00; }!6{####0.00;-####0.00; }|");
Rtf("e10", "!4X!4XXXXXX!4Xxxxxxxxxxxx!4YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY!4X!4X!4X!4X!4X!4X!");
// Row formats and borders are set only for p21, p01 to p06 and p09. The templates p00 and e10 get
// neither.
FormatRow("p21",4,0,0,2,2);
FormatRow("p01",0,0,0,0,0);
FormatRow("p02",0,0,0,2,2);
FormatRow("p03",1,0,0,2,2);
FormatRow("p04",1,0,0,4,2);
FormatRow("p05",4,0,0,5,2);
FormatRow("p06",4,0,0,5,2);
FormatRow("p09",0,0,0,0,0);
TopBorder("p21",0,10,2,2); BottomBorder("p21",0,10,2,2,0);
TopBorder("p01",0,10,1,1); BottomBorder("p01",0,10,1,1,0);
TopBorder("p02",0,10,1,2); BottomBorder("p02",0,10,1,2,0);
TopBorder("p03",0,10,1,2); BottomBorder("p03",0,10,1,2,0);
TopBorder("p04",0,10,1,2); BottomBorder("p04",0,10,1,2,0);
TopBorder("p05",0,10,1,3); BottomBorder("p05",0,10,1,3,0);
TopBorder("p06",0,10,1,4); BottomBorder("p06",0,10,1,4,0);
TopBorder("p09",0,10,1,1); BottomBorder("p09",0,10,1,1,0);
    }
  }
}
