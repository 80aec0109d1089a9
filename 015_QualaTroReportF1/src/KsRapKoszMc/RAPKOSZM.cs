using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {

        /// <summary>
        /// Declared as Object, not a numeric type, so each cell may hold any value and readers must
        /// cast.
        /// </summary>
        private Object i4;

        private Object i5;

        private Object i6;

        private Object j1;

        private Object j3;

        private Object j4;

        private Object j5;

        private Object j6;

        private Object tc;

        private Object te;

        private Object tg;

    }
}
