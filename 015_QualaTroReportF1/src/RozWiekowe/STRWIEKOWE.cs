using QualaTro.Algor;
using QualaTro.Model.Odczyty;
using QualaTro.Model.Sluzby;
using QualaTro.Mechanizm;
using QualaTro.Model.Formatki;
using QualaTro.Model.Slowniki;
using QualaTro.Model.Udt;
using QualaTro.Model.Wydruki;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        /// <summary>
        /// Declared dynamic, so member lookups bind at run time and a wrong member name throws only
        /// when reached.
        /// </summary>
        dynamic drupozost;
    }
}
