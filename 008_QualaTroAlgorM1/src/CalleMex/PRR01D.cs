/*
 * Prepares the order-positions grid: if the master record's status is 1, the panel is locked
 * read-only and a column list is read from the spec table; otherwise its read-only setting is
 * restored. Then the position combo is filled from the order's specification rows. A03 reruns the
 * same named algorithm with 1 instead of 10.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.CalleMex
{
	public partial class PRR01D : AlgorBase
	{
		public void A01()
		{
			GridRefresh("PRR01D");
			RunAlgor("PRR01D_id_mg_magazyny"  , 10);

			OF = ReadFieldMaster2("status", "id");
			panel = PanelName();

			if (OF[0] == 1)
			{
				SqlSetCommand(@" SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola=:_panel ");
				SqlAddParameterT("_panel", panel);
				SqlOpenQuery();
				TBloka = ReadSelect();
 				// Only when the query returned a row is the panel locked, so an unknown panel
 				// stays editable.
 				if (IsSelect)
				{
 					// Dollar signs are removed before splitting, so "$a,$b" gives columns a and b.
 					TBloka[0] = TBloka[0].Replace("$", "");
					TColumn = TBloka[0].SplitToTabl(",");

					// The whole panel is locked first, then the second call with false follows.
					ReadOnlyColumnPanel(panel, true);
					ReadOnlyColumnPanel(panel, false, "TColumn");
				}
            }
            else
            {
                RestoreParameterA(panel, "", "Readonly");
            }


			// The left join keeps positions whose rodzaj code is unmapped; coalesce then leaves
			// the label as lpkmk plus two spaces.
			sel = @"	select poz.id as v, poz.lpkmk||'  '||coalesce(r.k,'') as k
            		    from kraty.kro_zlec_spec poz
            		    left join (select 'KW' as v, 'Krata wciskana' as k
            		    union select 'KZ' as v, 'Krata zgrzewana' as k
            		    union select 'SW' as v, 'Stopień wciskany' as k
            		    union select 'SZ' as v, 'Stopień zgrzewany' as k
            		    union select 'RK' as v,'Ramka' as k ) as r on r.v=poz.rodzaj
            		    where poz.id_kro_zlec="+OF[1]+@"
            		    order by  poz.lpkmk ";
			GridSetComboSelect("id_kro_zlec_spec", sel);
			A63();
			
		}

        public void A03()
		{
            RunAlgor("PRR01D_id_mg_magazyny", 1);
		}
    }
}
