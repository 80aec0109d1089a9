/*
 * Gives the partial report class a parameterless constructor, with warning CS0109 ("new" not
 * required) silenced.
 */
#pragma warning disable 109
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : ReportBase
    {
        /// <summary>
        /// The empty body leaves setup to the implicit parameterless ReportBase constructor.
        /// </summary>
        public BZAR01SPECDRUBP()
        {

        }
    }
}
