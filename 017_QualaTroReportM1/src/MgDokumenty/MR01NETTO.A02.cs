/*
 * When A02 runs, it sets tp to what Tabl returns for a fixed list of ten integers.
 */
namespace QualaTro.Report.M1.MgDokumenty
{
    using System.Dynamic;
    using QualaTro.Algor;

    public partial class MR01NETTO : ReportBase
    {
        public void A02() 
        {
            tp = Tabl(-1, -1,-1,1,2,3,4,-1,-1,-1);
        }

    }
}
