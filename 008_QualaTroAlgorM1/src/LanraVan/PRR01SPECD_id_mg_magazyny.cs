/*
 * Limits the id_mg_magazyny grid combo to warehouses linked through mg_aslin to the entered
 * id_mg_slin value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01SPECD_id_mg_magazyny : AlgorBase
	{
		public void A01()
		{					
			SL = ReadField("id_mg_slin");
			
			// With no id_mg_slin value, the combo keeps whatever query it already had.
			if( !IsEmpty(SL[0]) )
			{
				// k joins the warehouse code and name and sets the order; Convert.ToInt64 throws
				// unless the value is a whole number.
				sel_rk = @" select
				    mg.id as v, mg.magazyn||' '||mg.nazwa as k,mg.nazwa as o
			        from mg_magazyny mg
			        join mg_aslin s on s.id = id_mg_aslin
			        join mg_slin sl on sl.id_mg_aslin = s.id
			        where sl.id="+Convert.ToInt64(SL[0], CultureInfo.InvariantCulture)+@"
			        order by k
				";
				GridSetComboSelect("id_mg_magazyny",sel_rk);
			}
		}
	}
}
