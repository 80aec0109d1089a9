/*
 * Takes the selected or panel specification id and the master record's first read value, passes
 * both to the database routine with the 'insert' action, then reloads both specification grids and
 * their counters.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public partial class BOCR03SPEC : AlgorBase
    {
        public void A01()
        {

            T = ReadFieldPanel("OCR03SPEC", "id");
            T1 = ReadFieldMaster("id", "status");

            // The grid's selected row takes precedence; the panel's id is only used when no row is
            // selected.
            st = GridSelRow("OCR03SPEC");
            if (IsEmpty(st))
                st = ToString(T[0]);

            // With no id from either source, no SQL is run.
            if (IsEmpty(st))
                return;

            SqlSetCommand($"SELECT ocynk.towar_trawersa( 'insert' :: text, :_id_oc_podwieszanie :: bigint, :_id_oc_przyjecie_spec :: text, null :: text, null :: text, null :: text)");
            SqlAddParameterT<long>("_id_oc_podwieszanie", T1[0]);
            SqlAddParameter("_id_oc_przyjecie_spec", st);

            SqlOpenDml();

            // Both grids and counters are refreshed after the call.
            GridRefresh("OCR03SPEC");
            GridRefresh("OCR03SPEC2");
            RefreshCounters("OCR03SPEC");
            RefreshCounters("OCR03SPEC2");

        }

    }

}
