using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
    public partial class KARTAKALK : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Dynamic, so code reading it binds at run time.
        /// </summary>
        private dynamic analityka;
        /// <summary>
        /// m1/m2 and n1/n2 each form one range pair.
        /// </summary>
        private Object pro_m1;
        private Object pro_m2;
        private Object pro_n1;
        private Object pro_n2;
    }
}
