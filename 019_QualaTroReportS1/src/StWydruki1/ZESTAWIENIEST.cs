using QualaTro.Algor;
using System;

namespace QualaTro.Report.S1.StWydruki1 {
    public partial class ZESTAWIENIEST : ReportBase  {

        /// <summary>
        /// Typed as Object, so readers must cast; null until assigned.
        /// </summary>
        private Object length_nazwa_long;
        private Object lpall;
        private Object nazkol1;

    }
}
