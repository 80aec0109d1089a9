/*
 * Reloads the SR01FAK grid from a per-user table, filtered by the toolbar search value as a
 * regular-expression prefix on order and sub-order numbers.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    using System;

    public class SR01FAK_find : AlgorBase
    {
        public void A03()
        {
            this.r = base.rokKal;
            this.m = base.mcKal;
            this.find = base.GetToolStripValue("SR01FAK", "SR01FAK_find");
            // A lone +, *, ( or ) skips the reload.
            if (!((this.find == "+") || ((this.find == "*") || ((this.find == "(") || (this.find == ")")))))
            {
                this.wh = "";
                this.find = Replace(this.find, ".", "_");
                if ((Length(this.find) > 0) && (this.find != "SR01FAK_find"))
                {
                    // Without an underscore no filter is added.
                    if (Contains(this.find, "_"))
                    {
                        // Quotes are doubled for the SQL literal.
                        string pattern = Convert.ToString(this.find).Replace("'", "''");
                        // For example, 12_3 matches both 12_3 and 12_34.
                        this.wh += " (exists (select 1 from kraty.kr_paczki pa left join kraty.kr_zlec z on z.id=pa.id_kr_zlec where pa.id=any(string_to_array(a_id_kr_paczki,',')::bigint[]) and (z.nr_zlec::text||'_'||z.nr_podzlec)::text~'^(" + pattern + ")')) ";
                    }
                }
                this._from = " kraty.wysylki_faktury_kontr_" + base.user;
                GridSelect("SR01FAK", "*", this._from, this.wh, "", "", "", "  grupa1 ");
            }
        }
    }
}
