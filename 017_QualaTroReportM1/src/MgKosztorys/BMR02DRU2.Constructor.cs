/*
 * Gives this partial class, which derives from ReportBase, an empty public parameterless
 * constructor.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU2 : ReportBase
    {
        /// <summary>
        /// The empty body adds nothing beyond the implicit base constructor call.
        /// </summary>
        public BMR02DRU2()
        {
        }
    }
}
