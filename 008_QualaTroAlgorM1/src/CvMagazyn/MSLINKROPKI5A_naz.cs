/*
 * Filters a grid of mg_slin rows for the current master warehouse record. It looks up that
 * warehouse's id_mg_aslin, reads index and name filters from the MSLINKROPKI5A toolstrip and
 * builds a WHERE clause from whichever filters are non-empty. It then loads the grid sorted by
 * indek and moves to its first row. State passes between these steps through instance fields
 * rather than locals.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI5A_naz : AlgorBase
    {
        public void A05()
        {
            this.TGrid = (object[])this.ReadFieldMaster(new string[] { "id_mg_magazyny" });
            // The warehouse id read from the master record binds to :idd; the resulting TAslin[0]
            // is used in every branch of the filter below.
            this.SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            this.SqlAddParameter("idd", this.TGrid[0]);
            this.SqlOpenQuery();
            this.TAslin = (object[])this.ReadSelect();
            this.indeks = this.GetToolStripValue("MSLINKROPKI5A", "MSLINKROPKI5A_ind");
            this.nazwa = this.GetToolStripValue("MSLINKROPKI5A", "MSLINKROPKI5A_naz");
            // A filter value starting with "+" is dropped, so "+abc" adds no indek condition.
            if (this.StartsWith(this.indeks, "+"))
            {
                this.indeks = "";
            }
            if (this.StartsWith(this.nazwa, "+"))
            {
                this.nazwa = "";
            }
            this.indeks = this.ReplaceAsci(this.indeks, 92, 0);
            this.nazwa = this.ReplaceAsci(this.nazwa, 92, 0);
            if (this.indeks != null)
            {
                // Doubling apostrophes keeps the text inside the quoted SQL literal it is
                // concatenated into, so O'Neil becomes O''Neil.
                this.indeks = this.indeks.ToString().Replace("'", "''");
            }
            if (this.nazwa != null)
            {
                this.nazwa = this.nazwa.ToString().Replace("'", "''");
            }
            this.wh = "";
            // The operator ~* is PostgreSQL's case-insensitive regex match, so the filter text can
            // match anywhere in the column. The four branches cover each mix of empty and
            // non-empty filters, and all of them keep statu = false and the warehouse's
            // id_mg_aslin.
            if (this.Length(this.indeks) > 0)
            {
                if (this.Length(this.nazwa) > 0)
                {
                    this.wh = "indek ~* '" + this.indeks + "' and nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
                }
                else
                {
                    this.wh = "indek ~* '" + this.indeks + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
                }
            }
            else
            {
                if (this.Length(this.nazwa) > 0)
                {
                    this.wh = "nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
                }
                else
                {
                    this.wh = "statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
                }
            }
            this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
            // The empty arguments add nothing beyond the clause built above, and the rows come
            // back sorted by indek.
            this.GridSelect(this.pola, "mg_slin", this.wh, "", "", "", "indek");
            this.GridFirstRec();
        }
    }
}
