/*
 * Flips the realizacja flag on mg_zam_obce_poz rows for the ids selected in the grid, or for the
 * current record's id, then refreshes each of those rows in the PRO13 or PRO16M grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1
{
    namespace Produkcja
    {
        public class BPRO13Z : Eden.Algor.AlgorBase
        {
            public void A00()
            {
                T = this.ReadField("id");
                panel = this.PanelName();

                // With no current id, nothing is updated.
                if (this.IsEmpty(T[0]))
                    return;

                st = this.GridSelRow();

                // An empty selection falls back to the single current id.
                if (this.IsEmpty(st))
                    st = this.ToString(T[0]);

                // A NULL flag counts as false, so it becomes true. The ids arrive as one
                // comma-separated string, so "5,7" becomes {5,7}.
                this.SqlSetCommand("update mg_zam_obce_poz set realizacja=not coalesce(realizacja,false) where id=any(string_to_array(:st,',')::bigint[])");
                this.SqlAddParameterT<string>("st", st);
                this.SqlOpenQuery();
                KOM = this.ReadSelect();
                c = ",";
                TI = this.SplitToTabl(st, c);

                foreach (var Z in TI)
                {
                    // Other panels get no refresh.
                    if (panel == "PRO13")
                        this.GridRefresh("PRO13", this.ToInt(Z));
                    else if (panel == "PRO16M")
                        this.GridRefresh("PRO16M", this.ToInt(Z));
                }
            }
        }
    }
}
