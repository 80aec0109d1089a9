/*
 * Keeps the receipt ticket's title and labels but returns one fixed 'Kraty/stopnie' row. Its
 * weights come from the weighing of the parent ocynk.oc_przyjecie record, which is found through
 * the id_oc_przyjecie of the :_id_table spec row.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.OCWydruki

{
    public class BOCR02SPECDRUKWK: BOCR02SPECDRUKW
    {
        /// <summary>
        /// opakowania sums odliczyc over every spec row of that parent, and netto subtracts it:
        /// waga_1 1200, waga_2 300 and sum 50 give 850. With no matching weighing, no row is
        /// returned.
        /// </summary>
        protected override string Select
        {
            get
            {
                return
                    @"
                    SELECT 1500, 'Kraty/stopnie', 'kg', w.waga_1, w.waga_2,
	                    x.sum as opakowania, w.waga_1 - w.waga_2 - x.sum as netto,
	                    w.d_wazenia_1 as pomiar_1, w.d_wazenia_2 as pomiar_2
                    FROM wazenia w,
                    (
	                    select sum(odliczyc)
	                    from ocynk.oc_przyjecie_spec
	                    where id_oc_przyjecie = 
	                    (
		                    select id_oc_przyjecie
		                    from ocynk.oc_przyjecie_spec
		                    where id = :_id_table
	                    )
                    ) x
                    WHERE (w.name_table, w.id_table) = ('ocynk.oc_przyjecie', (select id_oc_przyjecie from " +
                    "ocynk.oc_przyjecie_spec where id = :_id_table))";
            }
            
        }
    }
}
