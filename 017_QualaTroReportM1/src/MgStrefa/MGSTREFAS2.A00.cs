/*
 * Runs report steps 90 and 91, sorts "t" using Tabl(0) and Tabl(1), then writes a row labelled
 * OGÓŁEM.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Web.UI.WebControls;
namespace QualaTro.Report.M1.MgStrefa
{
   public partial class MGSTREFAS2:ReportBase
   {
       public void A00()
       {
           // An empty wart2hide counts as false, so ColumnHide runs for column 4 of "p" unless the
           // flag is set.
           if (IsEmpty(wart2hide)) wart2hide=false;
           if (!wart2hide) ColumnHide("p",4);
           selekcja = false;
           RunAlgor(raportShort, 90);
           Header(raportShort, 91);
           param = true;
           t2 = SqlZerujT(t2);
           TOrder = Tabl(0);
           TKumul = Tabl(1);
           SqlSorti("t", TOrder,  TKumul);
           // The OGÓŁEM row is written only if param is still true after sorting.
           if (param)
           DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
       }
   }
}
