namespace QualaTro.Report.B1.BudzetObiekt5 {
    using QualaTro.Algor;
    
    
    public partial class BUDZETWP1 : ReportBase {
        
        /// <summary>
        /// Every field here is dynamic, so reads bind at run time, and a wrong use fails only at
        /// run time.
        /// </summary>
        private dynamic gcolor;
        
        private dynamic i_dkum;
        
        private dynamic ksubP;
        
        private dynamic kw_wyk;
        
        private dynamic kw_wyk_mc;
        
        private dynamic kw_wyk0;
        
        private dynamic kw_wyk0_mc;
        
        private dynamic subx_kumP;
        
        private dynamic subz_old;
    }
}
