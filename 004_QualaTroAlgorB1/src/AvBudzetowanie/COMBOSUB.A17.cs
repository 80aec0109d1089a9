/*
 * Looks up the variant of the register picked in the OR01 toolbar field, then either hides the
 * eight sub columns or clears subGrid and runs A00.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Linq;
using QualaTro.Algor;



namespace QualaTro.Algor.B1.AvBudzetowanie
{
// COMBOSUB

public partial class COMBOSUB : AlgorBase
{
	public void A17 ()
	{
		// TQ holds the register id, year and books, in that order.
		TQ = Tabl (0, 0,  0);
		TQ[0] = (object) (GetToolStripValue ("OR01", "OR01_id_mg_zam_rejestry"));
		TQ[1] = (object) (rok);
		TQ[2] = (object) (ksiegi);
		if (!IsEmpty (TQ[0]))
		{
			SqlSetCommand ("Select wariant, 'O' as modul from mg_zam_rejestry where id=:_id", 0);
			SqlAddParameter ("_id", TQ[0]);
			SqlOpenQuery (0);
			WarMod = (object[]) ReadSelect (0);
			// If no row matches, the variant and module both become empty, so the sub columns get
			// hidden.
			if (!IsSelect)
			{
				WarMod = Tabl ("", "");
			}
			else
			{
				WarMod[0] = (object) (Coalesce (WarMod[0], ""));
				WarMod[1] = (object) (Coalesce (WarMod[1], ""));
			}
			my_modul = WarMod[1];
			Wersja_RK = (object) Tabl (WarMod[0], TQ[1], TQ[2]);
			if ((WarMod[0]) == ("")) {
				IsSub = (object) false;
				HideColumn ("sub1");
				HideColumn ("sub2");
				HideColumn ("sub3");
				HideColumn ("sub4");
				HideColumn ("sub5");
				HideColumn ("sub6");
				HideColumn ("sub7");
				HideColumn ("sub8");
			}
			else {
				subGrid = (object) false;
				A00 ();
			}
		}
	}
}

}
