/*
 * Reacts to the master record's id_sl_kasa, rok and ksiegi values, and reloads only when one of
 * them changes. On a change it reads the register's wariant from sl_kasa, always with module 'K',
 * and keeps it with the year and books in Wersja_RK. An empty wariant hides columns sub1 to sub8;
 * otherwise subGrid is reset and A00 runs.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie {
	public partial class COMBOSUB: AlgorBase {
		

		#region VM2FUN_ANA
		public void A13(){
			old=IsVarNoEmpty("old")? (object) old:"old";
			// The first call finds "old" empty and sets the -1 markers, so the change test below
			// passes.
			if (old=="old"){
				old="new";
				old_id_sl_bank=-1;
				old_rok=-1;
				old_ksiegi=-1;


			}
			TQ=(object[])(ReadFieldMaster("id_sl_kasa","rok","ksiegi"));
			// Any one field differing triggers a reload, e.g. the same register and year with
			// different ksiegi.
			if (!Equals(TQ[0], old_id_sl_bank) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi)) {
				old_id_sl_bank = TQ[0];
				old_rok = TQ[1];
				old_ksiegi = TQ[2];
				SqlSetCommand("Select wariant, 'K' as modul from sl_kasa where id=:_id");
				SqlAddParameter("_id", TQ[0]);
				SqlOpenQuery();
				WarMod = (object[])ReadSelect();
	            // With no matching row the wariant is empty, so the sub columns get hidden.
	            if (!IsSelect)
	            {
	                WarMod = Tabl("", "");
	            }
	            else
	            {
	                WarMod[0] = Coalesce(WarMod[0], "");
	                WarMod[1] = Coalesce(WarMod[1], "");
	            }

				my_modul = WarMod[1];
				Wersja_RK=Tabl(WarMod[0],TQ[1],TQ[2]);
				if (WarMod[0]=="") {
					IsSub = (object) false;
					HideColumn( @"sub1", true );
					HideColumn( @"sub2", true );
					HideColumn( @"sub3", true );
					HideColumn( @"sub4", true );
					HideColumn( @"sub5", true );
					HideColumn( @"sub6", true );
					HideColumn( @"sub7", true );
					HideColumn( @"sub8", true );
				}
				else
				{
					subGrid = (object) false;
					A00();

				}
			}

		}
		#endregion VM2FUN_ANA
	}
}
