/*
 * Draws two Verdana text items through Draw: a fixed form label, then one TFirma entry.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe 
{
  public partial class ZLECWARSZTAT1 : ReportBase 
  {
      public void A11()
      { 

          Draw("STR", "Formularz Nr 01 do P-8-1", "Verdana", 8, 1, 0, 0, 0, 70, 6, 0);
          // Index 8 is the ninth entry, so TFirma must hold at least nine items.
          Draw("STR", TFirma[8], "Verdana", 9, 0, 0, 0, 0, 140, 11, 0);

      }



  }
}
