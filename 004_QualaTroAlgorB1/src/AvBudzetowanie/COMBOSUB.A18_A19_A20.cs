/*
 * Looks up the variant of the master row's register. With no variant it hides columns sub1 to
 * sub8; otherwise it clears subGrid and calls A00.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public partial class COMBOSUB : AlgorBase
	{
		dynamic WarMod;
		public void A18()
		{
		}
		
		public void A19()
		{
			TQ = ReadFieldMaster("id_mg_zam_rejestry", "rok", "ksiegi");
			if(IsEmpty(TQ[0]))
			{
				return;
			}
			// The module is the literal 'O', so my_modul becomes "O" whenever a row is found.
			SqlSetCommand("Select wariant, 'O' as modul from mg_zam_rejestry where id=:_id");
			SqlAddParameter("_id", TQ[0]);
			SqlOpenQuery();
			WarMod = ReadSelect();
			if(!IsSelect)
			{
				// With no row, both values become empty strings, which leads into the hide branch
				// below.
				WarMod = Tabl("", "");
			}
			else
			{
				WarMod[0] = Coalesce(WarMod[0], "");
				WarMod[1] = Coalesce(WarMod[1], "");
			}
			my_modul = WarMod[1];
			// Wersja_RK holds the variant, then the rok and ksiegi values from the master row.
			Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]);
			if(WarMod[0] == "")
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
		
		public void A20()
		{
		}
	}
}
