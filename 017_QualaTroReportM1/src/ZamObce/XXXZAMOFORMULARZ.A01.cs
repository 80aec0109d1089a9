/*
 * A01 moves the shared y position down 5 and then draws six entries of t across one row in Verdana
 * 8.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamObce
{
  public partial class XXXZAMOFORMULARZ:ReportBase
  {
    public void A01()
    {
          y=y+5;
      Draw("L",t[0],"Verdana",8,0,0,0,0,12,y,0);
      Draw("R",t[1],"Verdana",8,0,0,0,0,25,y,0);
      // The entries are placed in order of their horizontal position, so t[7] sits between t[1]
      // and t[2] on the row.
      Draw("L",t[7],"Verdana",8,0,0,0,0,112,y,0);
      Draw("R",t[2],"Verdana",8,0,0,0,0,133,y,0);
      Draw("L",t[3],"Verdana",8,0,0,0,0,153,y,0);
      Draw("R",t[4],"Verdana",8,0,0,0,0,175,y,0);
    }
  }
}
