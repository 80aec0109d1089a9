/*
 * Looks up the variant linked to the toolbar's register id, skipping unchanged inputs, then either
 * hides the sub columns or continues into A00.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie {
	public partial class COMBOSUB : AlgorBase
	{
		public void A26()
		{
TQ = Tabl(0, 0, 0);
TQ[0] = GetToolStripValue("NN04", "NN04_id_na_zlec_rejestry");
TQ[1] = rok;
TQ[2] = ksiegi;
if(IsEmpty(TQ[0]))
{ return; }
// The old_ values cache the last id, year and books, so repeated calls with the same inputs skip
// the query.
if(Equals(TQ[0], old_id_mg_rejestry) && Equals(TQ[1], old_rok) && Equals(TQ[2], old_ksiegi))
{ return; }
old_id_mg_rejestry = TQ[0];
old_rok = TQ[1];
old_ksiegi = TQ[2];
s1 = @"
            			SELECT rej_s.wariant, 'S' as modul
            			FROM na_zlec_rejestry rej_n
            			LEFT JOIN mg_rejestry rej_s ON rej_n.id_mg_rejestry = rej_s.id
            			WHERE rej_n.id=:_id
            		";
SqlSetCommand(s1);
SqlAddParameter("_id", TQ[0]);
SqlOpenQuery();
WarMod = ReadSelect();
// With no row, variant defaults to "1".
if(!(IsSelect))
{ WarMod = Tabl("1", ""); }
else
{
WarMod[0] = Coalesce(WarMod[0], "");
WarMod[1] = Coalesce(WarMod[1], "");
}
my_modul = WarMod[1];
Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]);
// An empty variant, including an unmatched LEFT JOIN, hides all eight sub columns and skips A00.
if((WarMod[0]) == (""))
{ IsSub = false; HideColumn("sub1", true); HideColumn("sub2", true); HideColumn("sub3", true); HideColumn("sub4", true); HideColumn("sub5", true); HideColumn("sub6", true); HideColumn("sub7", true); HideColumn("sub8", true); return; }
subGrid = false;
A00();
		}
	}
}
