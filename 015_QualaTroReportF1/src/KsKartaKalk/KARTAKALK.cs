using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
    public partial class KARTAKALK : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Held as Object, so code reading these fields must cast them.
        /// </summary>
        private Object analityka;
        /// <summary>
        /// m1/m2 and n1/n2 each form one range pair.
        /// </summary>
        private Object pro_m1;
        private Object pro_m2;
        private Object pro_n1;
        private Object pro_n2;
    }
}
