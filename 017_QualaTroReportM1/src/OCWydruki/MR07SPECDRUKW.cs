/*
 * Specializes the KwitWagowy printout for records of mg_wazenia_spec, supplying its table, title,
 * two weight labels and query. The master's "typ" field picks the title and which weighing is
 * labelled Brutto or Tara.
 */
using QualaTro.Algor;



namespace QualaTro.Report.M1.OCWydruki
{
    public class MR07SPECDRUKW : KwitWagowy
    {
        protected override string From => "mg_wazenia_spec";

        /// <summary>
        /// A first "typ" value of "P" picks the first title, and anything else picks the second;
        /// the dynamic cast makes == compare string contents.
        /// </summary>
        protected override string Title => (dynamic)((object[])this.ReadFieldMaster("typ"))[0] == "P" ? "Dowód przyjęcia" : "Dowód wydania";
        /// <summary>
        /// For "P" the first weight is Brutto and the second Tara, otherwise they swap, so the two
        /// labels always differ.
        /// </summary>
        protected override string WeightName1 => (dynamic)((object[])this.ReadFieldMaster("typ"))[0] == "P" ? "Brutto" : "Tara";
        protected override string WeightName2 => (dynamic)((object[])this.ReadFieldMaster("typ"))[0] == "P" ? "Tara" : "Brutto";

        /// <summary>
        /// The left join keeps the row, with zero weights and null dates, when no weighing is
        /// stored for the record.
        /// </summary>
        protected override string Select => @"
                    SELECT null as lporz, 
                           ws.nazwa, 
                           jm.jmiar as jmiar,
                           coalesce(w.waga_1, 0), 
                           coalesce(w.waga_2, 0),
                           ws.odliczyc as opakowania, 
                           ws.ilosc_kg as netto,
                           w.d_wazenia_1 as pomiar_1, 
                           w.d_wazenia_2 as pomiar_2
                    from mg_wazenia_spec ws 
                    --JOIN mg_slin s ON s.id = ws.id_mg_slin
                    JOIN mg_jmiar jm ON jm.id = ws.id_mg_jmiar
                    LEFT JOIN wazenia w ON (w.name_table, w.id_table) = ('mg_wazenia_spec', :_id_table)
                    WHERE ws.id = :_id_table";

        protected override string TileNo => "nr_zrodlowy";
    }
}
