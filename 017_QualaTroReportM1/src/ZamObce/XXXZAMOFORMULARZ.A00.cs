/*
 * A00 stores the report name, calls RunAlgor for it with 90 and then 91, sets y, and passes two
 * new Tabl(5) results to SqlSorti.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Dynamic;
using QualaTro.Algor;
namespace QualaTro.Report.M1.ZamObce
{
    public partial class XXXZAMOFORMULARZ : ReportBase
    {
        public void A00()
        {
            this.raport = "ZAMOFORMULARZ";
            RunAlgor(this.raport, 90);
            RunAlgor(this.raport, 91);
            this.y = 136;
            this.TOrder = Tabl(5);
            this.TKumul = Tabl(5);
            // Both tables are assigned just above, so SqlSorti receives these new instances rather
            // than earlier ones.
            SqlSorti("t", this.TOrder, this.TKumul);
        }
    }
}
