using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {

        /// <summary>
        /// Declared dynamic, not a numeric type, so each cell may hold any value and readers bind at
        /// run time.
        /// </summary>
        private dynamic i4;

        private dynamic i5;

        private dynamic i6;

        private dynamic j1;

        private dynamic j3;

        private dynamic j4;

        private dynamic j5;

        private dynamic j6;

        private dynamic tc;

        private dynamic te;

        private dynamic tg;

    }
}
