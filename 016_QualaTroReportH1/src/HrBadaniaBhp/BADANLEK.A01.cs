/*
 * Prints one report row per record in t, numbering records and adding department lines when sorted
 * by department; nr_old, dzial and p carry state between calls.
 */
using Algor = QualaTro.Algor;
using DotNet = System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using CSharpArgumentInfo = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo;
using CSharpArgumentInfoFlags = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags;
using CSharpBinderFlags = Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags;
using System.Reflection;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK : Algor.ReportBase
	{
        
        
        /// <summary>
        ///     Drukuje wiersz badania, a przy sortowaniu wg dzialow naglowek dzialu
        /// </summary>
        public void A01()
        {
            // Blanks column 8 for both row layouts when druk_stan is false.
            if (!druk_stan)
            {
                t[8] = "";
            }

            // Compares with the previous row's department; skipped while dzial holds "><><".
            if (ToString(t[9] + " " + t[15]) != dzial && !IsEmpty(sort) && sort == "D" && dzial != "><><")
            {
                DruP("p03", "", "", "", dzial, "", "", "", "", "", "", "", "", "");
            }

            // A repeated t[0] prints a p02 continuation line without counter or identifying
            // columns.
            if (t[0] != nr_old)
            {
                p = p + 1;
                DruY("p01", p, t[7], t[0], t[9], t[13], t[1] + " " + t[2], t[3], t[4], t[5], t[10], t[11], t[12], t[8]);
            }
            else
            {
                DruY("p02", "", "", "", "", "", t[1] + " " + t[2], t[3], t[4], t[5], t[10], t[11], t[12], t[8]);
            }

            // Saved last so the next call compares against this row.
            nr_old = t[0];
            dzial = t[9] + " " + t[15];
        }

    }
}
