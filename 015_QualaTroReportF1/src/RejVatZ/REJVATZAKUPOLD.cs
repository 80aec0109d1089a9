/*
 * Declares part of a report class derived from QualaTro.Algor.ReportBase, with fifteen private
 * fields that have no initializers, so each stays null until assigned.
 */
namespace QualaTro.Report.F1.RejVatZ {
    public partial class REJVATZAKUPOLD : QualaTro.Algor.ReportBase  {
        /// <summary>
        /// Typed as System.Object, so a stored number is boxed and must be cast back to its exact
        /// type.
        /// </summary>
        private System.Object kum_2;
        private System.Object n_nd;
        private System.Object n_netto;
        private System.Object n_netto_1;
        private System.Object n_zero;
        private System.Object n_zero_e;
        private System.Object n_zwoln;
        private System.Object netto_1;
        /// <summary>
        /// The v_ fields match the n_ fields by suffix, as v_zero does n_zero.
        /// </summary>
        private System.Object v_nd;
        private System.Object v_vat;
        private System.Object v_vat_1;
        private System.Object v_zero;
        private System.Object v_zero_e;
        private System.Object v_zwoln;
        private System.Object vat_1;
    }
}
