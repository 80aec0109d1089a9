namespace QualaTro.Report.B1.BudzetObiekt5 {
    using QualaTro.Algor;
    
    
    public partial class BUDZETWP1 : ReportBase {
        
        /// <summary>
        /// Every field here is typed object, so readers must cast, and a wrong cast fails only at
        /// run time.
        /// </summary>
        private object gcolor;
        
        private object i_dkum;
        
        private object ksubP;
        
        private object kw_wyk;
        
        private object kw_wyk_mc;
        
        private object kw_wyk0;
        
        private object kw_wyk0_mc;
        
        private object subx_kumP;
        
        private object subz_old;
    }
}
