/*
 * A96 passes nap_selekt to DruP under "v03", then six c_ fields under "a21", then calls
 * LineMove(1, 1).
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaStrF
{
    public partial class GFAKTURA2F : ReportBase
    {
        public void A96()
        {
            DruP("v03", base.nap_selekt);
            DruP("a21", base.c_lp, base.c_nazwa_opis, base.c_jm, base.c_ilosc, base.c_cena, base.c_kwota);
            // Called after both DruP calls, so the move follows the "a21" output.
            this.LineMove(1, 1);
        }
    }
}
