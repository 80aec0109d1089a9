/*
 * A44 copies the current row into tt, replaces field 4 and records an entry keyed by fields 3, 4
 * and 5, then increments the counter; A02 resets that counter to 1 and r_pln to zero.
 */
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
            base.tt = this.TablCopy(base.ts);
            base.kw_pln = base.ts[22];
            base.o = this.ToString(base.ts[3]);
            base.ts[4] = this.ReplSelect(5, "ts", base.ts[4]);
            this.DTVAdd(base.keyT, base.o + base.ts[4] + base.ts[5], base.o, base.ts[4], base.ts[5], base.kw_pln);
            base.licznik = (object)(base.licznik + 1);
        }

        public void A02()
        {
            // A44 increments from this starting value.
            base.licznik = (object)1;
            base.r_pln = (object)0M;
        }
    }
}
