using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAPS : ReportBase
    {
        /// <summary>
        /// Typed as dynamic, so every read binds at run time.
        /// </summary>
        private dynamic druk_naglowek;
        private dynamic TARKUSZ;
        private dynamic TEWID;
        private dynamic TGRUPA;
    }
}
