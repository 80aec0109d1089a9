using QualaTro.Algor;

namespace QualaTro.Report.H1.ObiegowkaNew
{
    public partial class KARTAOBIEG : ReportBase
    {
        /// <summary>
        /// Every field is typed object, so code reading them must cast to the expected type.
        /// </summary>
        object qm;
        object _nrlistyproduk;
        object spawacz;
        object _typkm;
        object krata_mata;
        object _paczkanr;
        object _paczkanrdod;
        object _bortnica;
        object druk_bortnica;
        object druk_katownik;
    }
}
