/*
 * Numbers the current measurement row under its master record and moves the cursor to the
 * "pomiar1" cell. When the master panel is OCP03 the key is read from its id_oc_odwieszanie_spec
 * field, otherwise from its id. A query returns one past the highest existing lporz for that key,
 * and both key and number are saved into the row.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OC_POMIARY : AlgorBase
    {
        public void A05()
        {
            pn = MasterPanelName();

            if (pn == "OCP03")
            {
                T = ReadFieldMaster("id_oc_odwieszanie_spec");

                // With lporz values 1, 2 and 5 present this yields 6; with no rows, coalesce turns
                // the null max into 0, yielding 1.
                s = @"
                        Select coalesce(max(lporz)::smallint,0)+1 
                        from ocynk.oc_odwieszanie_spec_pomiary 
                        where id_oc_odwieszanie_spec = :_id_oc_odwieszanie_spec 
                    ";
                SqlSetCommand(s);
                SqlAddParameterT<long>("_id_oc_odwieszanie_spec", T[0]);

                SqlOpenQuery(0);
                NR = ReadSelect(0);

                SaveField("id_oc_odwieszanie_spec", T[0], "lporz", NR[0]);

                PanelSetCurrentCell("pomiar1");
            }
            else
            {
                T = ReadFieldMaster("id");

                s = @"
                        Select coalesce(max(lporz)::smallint,0)+1 
                        from ocynk.oc_odwieszanie_spec_pomiary 
                        where id_oc_odwieszanie_spec = :_id_oc_odwieszanie_spec 
                    ";
                SqlSetCommand(s);
                SqlAddParameterT<long>("_id_oc_odwieszanie_spec", T[0]);

                SqlOpenQuery(0);
                NR = ReadSelect(0);

                SaveField("id_oc_odwieszanie_spec", T[0], "lporz", NR[0]);

                PanelSetCurrentCell("pomiar1");
            }
        }
    }
}
