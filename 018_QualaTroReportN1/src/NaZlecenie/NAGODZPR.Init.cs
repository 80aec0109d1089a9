/*
 * Overrides ReportBase.Init so this report's setup calls MarginesInit, Orientacja and Skala in
 * turn, each with fixed arguments.
 */
using QualaTro.Algor;
using QualaTro.Report.N1.NaZlecenie;
using System.Linq.Expressions;
using System.Security.AccessControl;

namespace QualaTro.Report.N1.NaZlecenie
{
    public partial class NAGODZPR : ReportBase
	{
	   public override void Init()
       {
           MarginesInit(1, 5, 5, 2);
           Orientacja(true);
           Skala(100, 95);
       }
       
    }
}
