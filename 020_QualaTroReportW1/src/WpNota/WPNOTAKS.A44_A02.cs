using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS : ReportBase
    {
        public void A44()
        {
            // All base fields are typed object and read through dynamic, so member lookup and
            // index types resolve only at run time; a wrong column type fails then, not at
            // compile.
            base.tt = this.TablCopy((dynamic)(base.ts));
            base.kw_pln = ((dynamic)(base.ts))[22];
            base.o = this.ToString(((dynamic)(base.ts))[3]);
            ((dynamic)(base.ts))[4] = this.ReplSelect(5, "ts", ((dynamic)(base.ts))[4]);
            // The key concatenates note, column 4 and column 5 as rewritten above, so the lookup
            // must run first.
            this.DTVAdd((dynamic)(base.keyT), (dynamic)(base.o) + ((dynamic)(base.ts))[4] + ((dynamic)(base.ts))[5], (dynamic)(base.o), ((dynamic)(base.ts))[4], ((dynamic)(base.ts))[5], (dynamic)(base.kw_pln));
            base.licznik = (object)((dynamic)(base.licznik) + 1);
        }

        public void A02()
        {
            // The counter starts at 1, not 0.
            base.licznik = (object)1;
            base.r_pln = (object)0M;
        }
    }
}
