/*
 * Supplies the SQL and labels that KwitWagowy uses for a ticket of one ocynk.oc_wydanie_spec row,
 * chosen by :_id_table. It mirrors BOCR02SPECDRUKW, except that the weight fallbacks and the label
 * order are swapped.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public class BOCR05SPECDRUKW : KwitWagowy
    {
        protected override string From { get { return "ocynk.oc_wydanie_spec"; } }
        protected override string Title { get { return "Dowód wydania"; } }
        protected override string WeightName1 { get { return "Tara"; } }
        protected override string WeightName2 { get { return "Brutto"; } }

        /// <summary>
        /// Unlike the receipt, the first weight falls back to 0 and the second to spec.ilosc when
        /// the LEFT JOIN finds no wazenia row. The labels here likewise list Tara before Brutto.
        /// </summary>
        protected override string Select
        {
            get
            {
                return
                    @"
                    SELECT spec.lporz, spec.nazwa, jm.jmiar,
                        coalesce(w.waga_1, 0), coalesce(w.waga_2, spec.ilosc),
                        spec.odliczyc as opakowania, spec.ilosc_kg as netto,
                        w.d_wazenia_1 as pomiar_1, w.d_wazenia_2 as pomiar_2
                    FROM ocynk.oc_wydanie_spec spec
                    JOIN mg_slin s ON s.id = spec.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = spec.id_mg_jmiar
                    LEFT JOIN wazenia w ON (w.name_table, w.id_table) = ('ocynk.oc_wydanie_spec', :_id_table)
                    WHERE spec.id = :_id_table";
            }
        }
    }
}
