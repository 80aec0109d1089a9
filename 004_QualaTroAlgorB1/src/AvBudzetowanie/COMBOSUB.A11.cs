/*
 * Tracks the master record's id_sl_sd, rok and ksiegi, and acts only when one of them changes. On
 * a change it reads wariant and typ_velsavik from sl_sd. With an empty wariant it hides sub1 to
 * sub8 and stops. Otherwise it resizes the panel, draws a line and calls A00.
 */
using System;


namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public partial class COMBOSUB : AlgorBase
	{

		public void A11()
		{
			// "old" marks the first run: it starts as "old", so the reset runs once and sets it to
			// "new".
			old = (IsVarNoEmpty( "old")? old : "old");
			if(((bool)(old == "old")))
			{
				old = ("new");
				old_id_sl_sd = (-1);
				old_rok = (-1);
				old_ksiegi = (-1);
			}

			TQ = (Object[])((ReadFieldMaster( "id_sl_sd", "rok", "ksiegi" )));
			if(((bool)(! Equals(TQ[0], old_id_sl_sd))) || ((bool)(! Equals(TQ[1], old_rok))) || ((bool)(! Equals(TQ[2], old_ksiegi))))
			{
				old_id_sl_sd = (TQ[0]);
				old_rok = (TQ[1]);
				old_ksiegi = (TQ[2]);

				SqlSetCommand( "Select wariant,typ_velsavik from sl_sd where id=:_id", 0 );
				SqlAddParameter( "_id", TQ[0] );
				SqlOpenQuery(0, null);
				WarMod = (Object[])((ReadSelect( 0 )));
				// A missing sl_sd row or null fields become "", which leads to the hiding branch
				// below.
				if(! IsSelect)
				{
					WarMod = (Tabl( "", "" ));
				}
				else
				{
					WarMod[0] = (Coalesce( WarMod[0], "" ));
					WarMod[1] = (Coalesce( WarMod[1], "" ));
				}

				my_modul = (WarMod[1]);
				Wersja_RK = ((Tabl( WarMod[0], TQ[1], TQ[2] )));
				if(((bool)(WarMod[0] == "")))
				{
					IsSub = (false);
					HideColumn("sub1", true);
					HideColumn("sub2", true);
					HideColumn("sub3", true);
					HideColumn("sub4", true);
					HideColumn("sub5", true);
					HideColumn("sub6", true);
					HideColumn("sub7", true);
					HideColumn("sub8", true);
					return;
				}
				SetPanelSize(1000 ,1000);
				DrawLine("0;128;0", 1, 10, 225, 865, 225);
				subGrid = (false);
				A00();

			}

		}
	}
}
