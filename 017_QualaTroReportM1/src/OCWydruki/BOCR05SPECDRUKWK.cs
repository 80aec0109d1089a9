/*
 * Overrides the inherited Select query so the report gets one weighing row for a whole release,
 * identified by any of its spec rows, with gross weights, summed deductions and net weight.
 */
using System.Linq;

namespace QualaTro.Report.M1.OCWydruki
{
    public class BOCR05SPECDRUKWK : BOCR05SPECDRUKW
    {
        protected override string Select
        {
            get
            {
                // Net weight is waga_1 minus waga_2 minus the odliczyc sum over the release's spec
                // rows, for example 1200 - 200 - 50 = 950.
                return @"
                    SELECT 1500, 'Kraty/stopnie', 'kg', w.waga_1, w.waga_2,
	                    x.sum as opakowania, w.waga_1 - w.waga_2 - x.sum as netto,
	                    w.d_wazenia_1 as pomiar_1, w.d_wazenia_2 as pomiar_2
                    FROM wazenia w,
                    (
	                    select sum(odliczyc)
	                    from ocynk.oc_wydanie_spec
	                    where id_oc_wydanie = 
	                    (
		                    select id_oc_wydanie
		                    from ocynk.oc_wydanie_spec
		                    where id = :_id_table
	                    )
                    ) x
                    WHERE (w.name_table, w.id_table) = ('ocynk.oc_wydanie', (select id_oc_wydanie from ocynk.oc_wydanie_spec where id = :_id_table))";
            }
        }
    }
}
