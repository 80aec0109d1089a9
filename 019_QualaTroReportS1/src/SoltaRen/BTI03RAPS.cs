using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAPS : ReportBase
    {
        /// <summary>
        /// Typed as object, so every reader must cast the stored value.
        /// </summary>
        private object druk_naglowek;
        private object TARKUSZ;
        private object TEWID;
        private object TGRUPA;
    }
}
