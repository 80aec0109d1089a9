/*
 * Adds A21, which passes TRAZD and then TRAZK to DruT under "p02", resets TRAZD between the two
 * calls and sets lp2 to 0 last.
 */
using System.Drawing.Drawing2D; 
using System.Drawing.Imaging; 
using System.Drawing.Printing; 
using QualaTro.Algor; 
namespace QualaTro.Report.M1.SprzetTransp 
{ 
  public partial class SITSPRZET:ReportBase 
  { 
    dynamic TRAZD; 
    dynamic TRAZK; 
    public void A21() 
    { 
      this.DruT("p02",TRAZD); 
      // TRAZD is rebuilt only after its DruT call, as three null slots followed by ten decimal
      // zeros.
      TRAZD= Tabl(new object[] { null,null,null,0M,0M,0M,0M,0M,0M,0M,0M,0M,0M}); 
      this.DruT("p02",TRAZK); 
      lp2= (object)0; 
    } 
  } 
} 
