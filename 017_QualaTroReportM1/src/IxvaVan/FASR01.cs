namespace QualaTro.Report.M1.IxvaVan
{
    using QualaTro.Algor;
    
    public partial class FASR01 : ReportBase
    {
        /// <summary>
        /// Untyped fields; other parts of FASR01 must cast before use.
        /// </summary>
        private object i_p;
        private object i_r;
        private object r_2;
    }
}
