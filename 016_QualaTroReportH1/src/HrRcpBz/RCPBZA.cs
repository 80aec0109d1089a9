namespace QualaTro.Report.H1.HrRcpBz {
    public partial class RCPBZA : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Typed as object (mc_startowy and rok_startowy dynamic), so other reads must cast to the expected type.
        /// </summary>
        object dz_end;
        object dz_start;
        object godz_next;
        object kol_nr;
        dynamic mc_startowy;
        dynamic rok_startowy;
    }
}
