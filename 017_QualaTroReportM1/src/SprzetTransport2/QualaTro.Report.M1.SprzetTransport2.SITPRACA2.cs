namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPRACA2 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Typed as object, so readers must cast or convert before use.
        /// </summary>
        private object n_grupa;
        private object n_nip;
        private object s_net2;
    }
}
