/*
 * Configures a detail grid from its master record. When the master status is 1, a comma-separated
 * column list read from the parameter table drives the read-only settings; otherwise the saved
 * read-only parameters are restored. A combo is then filled with the master order's spec rows, and
 * A63 chooses between base-currency and currency price columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01D:AlgorBase
    {
		
		public void A33 ()
		{	
			// OF[0] holds the status tested below, and OF[1] holds the order id used in the combo
			// query.
			OF = ReadFieldMaster2 ("status", "id");
			panel = PanelName ();
			if (OF [0] == 1) {
				SqlSetCommand (" SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola=:_panel ", 0);
				SqlAddParameterT<string> ("_panel", panel);
				SqlOpenQuery (0);
				TBloka = ReadSelect (0);
				// Dollar signs are stripped before the list is split on commas.
				TBloka [0]	= Replace (TBloka [0], "$","");
				TColumn = SplitToTabl (TBloka [0], ",");
				ReadOnlyColumnPanel (panel, true,"");	
				ReadOnlyColumnPanel (panel, false, "TColumn");
			} else {
				RestoreParameterA(panel, "", "Readonly");
			}
			sel = @"	select poz.id as v, poz.lpkmk||'  '||coalesce(r.k,'') as k
            		    from kraty.kro_zlec_spec poz
            		    left join (select 'KW' as v, 'Krata wciskana' as k
            		    union select 'KZ' as v, 'Krata zgrzewana' as k
            		    union select 'SW' as v, 'Stopień wciskany' as k
            		    union select 'SZ' as v, 'Stopień zgrzewany' as k
            		    union select 'RK' as v,'Ramka' as k ) as r on r.v=poz.rodzaj
            		    where poz.id_kro_zlec=" + Convert.ToInt64 (OF[1]) + @"
            		    order by  poz.lpkmk ";
			GridSetComboSelect ("id_kro_zlec_spec", sel);
			A63 ();
		}	
		public void A63 ()
		{
			IDW = ReadFieldMaster ("id_ks_waluta");
			// An empty master currency shows the plain price columns and hides the _wal ones, and
			// any set currency reverses this.
			if (IsEmpty (IDW [0])) {
				HideColumn ("cena_sprzedazy", false);
				HideColumn ("cena_sprzedazy_wal", true);
				HideColumn ("cena_umowa", false);
				HideColumn ("cena_umowa_wal", true);
			} else {
				HideColumn ("cena_sprzedazy", true);
				HideColumn ("cena_sprzedazy_wal", false);
				HideColumn ("cena_umowa", true);
				HideColumn ("cena_umowa_wal", false);
			}
		}
	}
}
