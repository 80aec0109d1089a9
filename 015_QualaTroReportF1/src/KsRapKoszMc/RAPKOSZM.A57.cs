/*
 * Draws the page header: company lines, the title with ident, month and year, and a page-number
 * item, then calls LineMove.
 */
using System.Drawing.Printing;
using System.Data.SqlClient;
using Microsoft.CSharp;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsRapKoszMc
{public partial class RAPKOSZM:ReportBase
  {
  public void A57()
  {
  this.Draw("STR", TFirma[0], "Verdana", 10, 1, 0,0,0,5, 5, 0);
  this.Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
  this.Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
  this.Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);

  // Resetting both offsets on each call stops a 65 set on an earlier call with orientacja 1 from
  // shifting later headers.
  skraj1 = 0;
  skraj2 = 0;
  if (orientacja == 1)
  {
  skraj1 = 0;
  skraj2 = 65;
  }
  this.Draw("STR", t1[2] + "  " + ident, "Verdana", 13, 1, 0, 0, 0,88+skraj1, 14, 0);
  this.Draw("STR", MiesiacRok(mcKala, rokKala), "Verdana", 11, 1, 0, 0, 0,100+skraj1, 20, 0);
  // With orientacja 1, these right-hand items move by skraj2, so 150 becomes 215.
  this.Draw("STR", TFirma[6], "Verdana", 10, 1, 0, 0, 0, 150+skraj2, 5, 0);
  this.Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 190+skraj2, 10, 0);
  this.Draw("NRS",  "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0,170+skraj2, 20 , 0);

  this.LineMove(1, 20);
  }
  }
}
