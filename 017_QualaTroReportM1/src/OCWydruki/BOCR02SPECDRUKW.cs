/*
 * Supplies the SQL and labels that the KwitWagowy base uses for a ticket of one
 * ocynk.oc_przyjecie_spec row, chosen by the :_id_table parameter, joining the spec line, its unit
 * and any weighing stored for it.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.OCWydruki

{
    public class BOCR02SPECDRUKW: KwitWagowy
    {
        protected override string From { get { return "ocynk.oc_przyjecie_spec"; } }
        protected override string Title { get { return "Dowód przyjęcia"; } }
        protected override string WeightName1 { get { return "Brutto"; } }
        protected override string WeightName2 { get { return "Tara"; } }

        /// <summary>
        /// The LEFT JOIN keeps the spec row when wazenia holds no weighing for it. In that case the
        /// first weight falls back to spec.ilosc and the second to 0.
        /// </summary>
        protected override string Select
        {
            get
            {
                return
                    @"
                    SELECT spec.lporz, spec.nazwa, jm.jmiar,
                        coalesce(w.waga_1, spec.ilosc), coalesce(w.waga_2, 0),
                        spec.odliczyc as opakowania, spec.ilosc_kg as netto,
                        w.d_wazenia_1 as pomiar_1, w.d_wazenia_2 as pomiar_2
                    FROM ocynk.oc_przyjecie_spec spec
                    JOIN mg_slin s ON s.id = spec.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = spec.id_mg_jmiar
                    LEFT JOIN wazenia w ON (w.name_table, w.id_table) = ('ocynk.oc_przyjecie_spec', :_id_table)
                    WHERE spec.id = :_id_table";
            }
        }
    }
}
