/*
 * Builds a filter from two toolstrip text fields and the register id read from the master record,
 * then loads matching rows of v_na_kpr into the grid, sorted by group, type and index, and
 * positions on the first row.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public class NKPRKROPKI_ind : AlgorBase
    {
        public void A05()
        {
            // Only element 0 is used, as the register id appended to every filter branch.
            this.TRej = (object[])ReadFieldMasterMaster("id_na_rejestry");
            this.indeks = GetToolStripValue("NKPRKROPKI", "NKPRKROPKI_ind");
            this.nazwa = GetToolStripValue("NKPRKROPKI", "NKPRKROPKI_naz");
            this.wh = "";
            // Single quotes are stripped because both values are concatenated inside quoted
            // literals.
            this.indeks = Replace(this.indeks, "'", "");
            this.nazwa = Replace(this.nazwa, "'", "");
            if (Length(this.indeks) > 0)
            {
                if (Length(this.nazwa) > 0)
                {
                    // Index matches as a prefix and name as a substring, so index "AB" becomes
                    // ilike 'AB%'.
                    this.wh = "indek ilike  '" + this.indeks + "%' and nazwa ilike '%" + this.nazwa + "%' and opera = '1' and stan_d<>0 and id_na_rejestry =" + ToString(this.TRej[0]);
                }
                else
                {
                    this.wh = "indek ilike '" + this.indeks + "%' and opera = '1' and stan_d<>0 and id_na_rejestry =" + ToString(this.TRej[0]);
                }
            }
            else
            {
                if (Length(this.nazwa) > 0)
                {
                    this.wh = "nazwa ilike '%" + this.nazwa + "%' and opera = '1' and stan_d<>0 and id_na_rejestry =" + ToString(this.TRej[0]);
                }
                else
                {
                    // With both fields empty only the fixed conditions remain.
                    this.wh = " opera = '1' and stan_d<>0 and id_na_rejestry =" + ToString(this.TRej[0]);
                }
            }
            GridSelect("*", "v_na_kpr", this.wh, "", "", "", "grupa, typ, indek");
            GridFirstRec();
        }
    }
}
