using QualaTro.Algor;
using System;

namespace QualaTro.Report.S1.StWydruki1 {
    public partial class ZESTAWIENIEST : ReportBase  {

        /// <summary>
        /// Typed as dynamic; null until assigned.
        /// </summary>
        private dynamic length_nazwa_long;
        private dynamic lpall;
        private dynamic nazkol1;

    }
}
