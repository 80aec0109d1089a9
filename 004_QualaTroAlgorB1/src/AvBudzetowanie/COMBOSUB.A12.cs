/*
 * Reloads the bank variant only when the master's bank, year or ledger changes, then hides the sub
 * columns or calls A00.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public partial class COMBOSUB : AlgorBase
	{
		public void A12()
		{
			old = IsVarNoEmpty("old") ? old: "old";
			// On the first run the -1 sentinels make the next comparison differ, which forces a
			// load.
			if (old=="old")
			{
				old = "new";
				old_id_sl_bank = -1;
				old_rok = -1;
				old_ksiegi = -1;
			}
			TQ = (object[])ReadFieldMaster("id_sl_bank", "rok", "ksiegi");
			// Returns early only when all three fields equal the cached ones.
			if (!(!Equals(TQ[0], old_id_sl_bank) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi)))
			{
				return;
			}
			old_id_sl_bank = TQ[0];
			old_rok = TQ[1];
			old_ksiegi = TQ[2];
			SqlSetCommand("Select wariant, 'B' as modul from sl_bank where id=:_id");
			SqlAddParameter("_id", TQ[0]);
			SqlOpenQuery();
			WarMod = ReadSelect();
			// With no row both values become empty, so the hiding branch is taken below.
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
			Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]);
			if (WarMod[0]=="")
			{
				IsSub = false;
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
			subGrid = false;
			A00();
		}
	}
}
