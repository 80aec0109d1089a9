/*
 * Passes the label "KONT" and the first three entries of t10 to DTVAdd, as part of the ZESTDOTACJI
 * report.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki1
{
    /// <summary>
    /// ZESTDOTACJI
    /// </summary>
    public partial class ZESTDOTACJI : QualaTro.Algor.ReportBase
    {
        public void A20()
        {
            // Reads indices 0 to 2, so t10 must hold at least three entries when this runs.
            DTVAdd("KONT", t10[0], t10[1], t10[2]);
        }
    }
}
