namespace QualaTro.Report.H1.HrRcpBz {
    public partial class RCPBZA : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Typed as object, so every read must cast to the expected type.
        /// </summary>
        object dz_end;
        object dz_start;
        object godz_next;
        object kol_nr;
        object kol_op;
        object mc_startowy;
        object rok_startowy;
    }
}
