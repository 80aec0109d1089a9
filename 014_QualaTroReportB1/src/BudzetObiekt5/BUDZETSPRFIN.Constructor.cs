/*
 * Holds this report class's fields with their starting values, plus an empty parameterless
 * constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETSPRFIN : ReportBase
    {
        object skala = "";
        int zaokr = 2;
        long dziel = 1;

        string tyt_zl = "zł. gr.";

        string p01 = "p01";

        string p02 = "p02";
        /// <summary>
        /// Sets nothing itself, so each field keeps the value from its initializer.
        /// </summary>
        public BUDZETSPRFIN()
        {
        }


    }
}
