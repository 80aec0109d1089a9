/*
 * Builds the parameter set for this report's SQL by copying fields of the partial class into named
 * parameters through the ReportBase helpers SqlAddParameter and IsEmpty. An empty field produces
 * no parameter at all, so the SQL receives only the fields that hold a value. For several field
 * groups, a single value takes precedence over its numbered 1/2 pair.
 */
using QualaTro.Algor;

#pragma warning disable

namespace QualaTro.Report.F1.Rozselectkontr
{
    public partial class ROZSELECTKONTR : ReportBase
    {
        /// <summary>
        /// Only adds parameters: nothing here executes or reads a query, so this must run before
        /// the SQL that uses these names. Each parameter name is exactly the field name.
        /// </summary>
        public void A92()
        {
            if (IsEmpty(this.dzien)) { this.dzien = this.Data(); }

            if (!IsEmpty(this.rok_mc1)) { SqlAddParameter("rok_mc1", this.rok_mc1); }
            if (!IsEmpty(this.rok_mc2)) { SqlAddParameter("rok_mc2", this.rok_mc2); }

            if (!IsEmpty(this.dzien)) { SqlAddParameter("dzien", this.dzien); }
            // The single value and both numbered values are checked separately, so all three can
            // be sent together; the same holds for the d_zap, d_ter and calendar fields below.
            if (!IsEmpty(this.d_fak)) { SqlAddParameter("d_fak", this.d_fak); }
            if (!IsEmpty(this.d_fak1)) { SqlAddParameter("d_fak1", this.d_fak1); }
            if (!IsEmpty(this.d_fak2)) { SqlAddParameter("d_fak2", this.d_fak2); }

            if (!IsEmpty(this.d_zap)) { SqlAddParameter("d_zap", this.d_zap); }
            if (!IsEmpty(this.d_zap1)) { SqlAddParameter("d_zap1", this.d_zap1); }
            if (!IsEmpty(this.d_zap2)) { SqlAddParameter("d_zap2", this.d_zap2); }
            if (!IsEmpty(this.d_ter)) { SqlAddParameter("d_ter", this.d_ter); }
            if (!IsEmpty(this.d_ter1)) { SqlAddParameter("d_ter1", this.d_ter1); }
            if (!IsEmpty(this.d_ter2)) { SqlAddParameter("d_ter2", this.d_ter2); }
            if (!IsEmpty(this.r_kalf)) { SqlAddParameter("r_kalf", this.r_kalf); }
            if (!IsEmpty(this.m_kalf)) { SqlAddParameter("m_kalf", this.m_kalf); }
            if (!IsEmpty(this.r_kalf1)) { SqlAddParameter("r_kalf1", this.r_kalf1); }
            if (!IsEmpty(this.m_kalf1)) { SqlAddParameter("m_kalf1", this.m_kalf1); }
            if (!IsEmpty(this.r_kalf2)) { SqlAddParameter("r_kalf2", this.r_kalf2); }
            if (!IsEmpty(this.m_kalf2)) { SqlAddParameter("m_kalf2", this.m_kalf2); }
            if (!IsEmpty(this.r_kalz)) { SqlAddParameter("r_kalz", this.r_kalz); }
            if (!IsEmpty(this.m_kalz)) { SqlAddParameter("m_kalz", this.m_kalz); }
            if (!IsEmpty(this.r_kalz1)) { SqlAddParameter("r_kalz1", this.r_kalz1); }
            if (!IsEmpty(this.m_kalz1)) { SqlAddParameter("m_kalz1", this.m_kalz1); }
            if (!IsEmpty(this.r_kalz2)) { SqlAddParameter("r_kalz2", this.r_kalz2); }
            if (!IsEmpty(this.m_kalz2)) { SqlAddParameter("m_kalz2", this.m_kalz2); }

            // Precedence example: when saldo_fak is set, saldo_fak1 and saldo_fak2 are not sent
            // even if filled; when saldo_fak is empty and only saldo_fak1 is set, just saldo_fak1
            // is sent.
            if (!IsEmpty(this.saldo_fak)) { SqlAddParameter("saldo_fak", this.saldo_fak); }
            else
            {
                if (!IsEmpty(this.saldo_fak1)) { SqlAddParameter("saldo_fak1", this.saldo_fak1); }
                if (!IsEmpty(this.saldo_fak2)) { SqlAddParameter("saldo_fak2", this.saldo_fak2); }
            }

            // The same rule applies here and to sodset, sodsetw and skompen: the single value
            // excludes its pair.
            if (!IsEmpty(this.skonta)) { SqlAddParameter("skonta", this.skonta); }
            else
            {
                if (!IsEmpty(this.skonta1)) { SqlAddParameter("skonta1", this.skonta1); }
                if (!IsEmpty(this.skonta2)) { SqlAddParameter("skonta2", this.skonta2); }
            }
            if (!IsEmpty(this.sodset)) { SqlAddParameter("sodset", this.sodset); }
            else
            {
                if (!IsEmpty(this.sodset1)) { SqlAddParameter("sodset1", this.sodset1); }
                if (!IsEmpty(this.sodset2)) { SqlAddParameter("sodset2", this.sodset2); }
            }
            if (!IsEmpty(this.sodsetw)) { SqlAddParameter("sodsetw", this.sodsetw); }
            else
            {
                if (!IsEmpty(this.sodsetw1)) { SqlAddParameter("sodsetw1", this.sodsetw1); }
                if (!IsEmpty(this.sodsetw2)) { SqlAddParameter("sodsetw2", this.sodsetw2); }
            }
            if (!IsEmpty(this.skompen)) { SqlAddParameter("skompen", this.skompen); }
            else
            {
                if (!IsEmpty(this.skompen1)) { SqlAddParameter("skompen1", this.skompen1); }
                if (!IsEmpty(this.skompen2)) { SqlAddParameter("skompen2", this.skompen2); }
            }

        }
    }
}
