/*
 * Sets x to 4, then derives h from strona and zl.
 */
namespace QualaTro.Report.F1.KsKartaKalk {
    using global::System;
    
    
    public partial class KARTAKALK : QualaTro.Algor.ReportBase {
        
        public void A02() {
            base.x = 4;
            // True only if strona equals "T" and zl does not start with "x"; a null strona yields
            // false.
            base.h = ((base.strona == "T") 
                        && !StartsWith(base.zl, "x")) ? true : false;
        }
    }
}
