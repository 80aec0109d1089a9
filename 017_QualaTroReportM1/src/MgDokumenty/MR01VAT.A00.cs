/*
 * Runs A09 once, or once per selected grid row when the panel is MR01 and rows are selected,
 * copying each row's record into t_velsavik9 before the call.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report.M1.MgDokumenty;
namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01VAT : ReportBase
    {
        public void A00()
        {
            i = 0;
            pol_str = false;
            panelNameMulti = "";
            panelName = PanelName();


            if (panelName == "MR01")
            {
                s_dok = " select id,zlepr,id_kontr_perso from mg_velsavik where 1=1 order by numer";
                // The selection feeds the id IN list below; an empty result means nothing is
                // selected, so A09 runs a single time.
                st = GridSelRow();

                if (IsEmpty(st))
                {
                    A09();
                }
                else
                {
                    panelNameMulti = "MR01Multi";
                    // Swaps the 1=1 placeholder for the id filter, e.g. st "4,7" gives where id in
                    // (4,7) order by numer.
                    s_dok = Replace(s_dok, "1=1", " id in (" + st + ")");
                    SqlSetCommand(s_dok);
                    SqlOpenQuery(25, null);

                    // Counts processed records, so A09 sees 0 for the first row, 1 for the second,
                    // and so on.
                    b_start = 0;
                    object e;
                    while (SqlRead(25, out e))
                    {
                        t_velsavik9 = TablCopy(e);
                        DTVRemove("FK");
                        A09();
                        b_start = b_start + 1;
                    }

                    return;
                }
            }
            else
            {
                A09();
            }
        }
    }
}
