/*
 * Refreshes the sub-column setup when the master row's id_ks_planproj, rok or ksiegi changes:
 * reads those fields, looks up the mg_dowody variant, builds Wersja_RK, then either hides columns
 * sub1 to sub8 or calls A00.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
  public partial class COMBOSUB: AlgorBase
  {
    public void A24()
    {
      // On the first call "old" is unset, so it takes the sentinel "old" and the branch below
      // seeds the remembered keys with -1, forcing a reload.
      old = IsVarNoEmpty("old") ? old : "old";
      if ((old == "old"))
      {
        old = "new";
        old_id_ks_planproj = -1;
        old_rok = -1;
        old_ksiegi = -1;
      }
      TQ = ReadFieldMaster("id_ks_planproj", "rok", "ksiegi");
      // An unchanged master row skips the query.
      if (!Equals(TQ[0], old_id_ks_planproj) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi))
      {
        old_id_ks_planproj = TQ[0];
        SqlSetCommand("Select wariant, 'M' as modul from mg_dowody where id=:_id", 0);
        SqlAddParameter("_id", TQ[0]);
        SqlOpenQuery(0);
        WarMod = ReadSelect(0);
        // No matching mg_dowody row yields the default pair "1" and an empty string.
        if (!IsSelect)
        {
          WarMod = Tabl("1", "");
        }
        else
        {
          WarMod[0] = Coalesce(WarMod[0], "");
          WarMod[1] = Coalesce(WarMod[1], "");
        }
        WarMod = Tabl("1");
        my_modul = "P";
        Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]);
        // An empty variant means no sub-columns apply, so all eight are hidden.
        if ((WarMod[0] == ""))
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
        }
        else
        {
          subGrid = false;
          A00();
        }
      }
    }
  }
}
