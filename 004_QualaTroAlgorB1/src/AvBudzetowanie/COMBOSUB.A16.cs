/*
 * Refreshes the variant-dependent column setup whenever the master record's id_mg_dowody, rok or
 * ksiegi change, caching the last seen triple in the old_* fields. On a change it looks up the
 * document's wariant, stores it with rok and ksiegi in Wersja_RK, and then either hides sub1 to
 * sub8 when there is no variant or hands over to A00.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie   
{
    public partial class COMBOSUB: AlgorBase
    {
        public void A16()
        {
            old = IsVarNoEmpty("old") ? old : "old";
            // On the first call the cached triple is set to -1, so the comparison below reports a
            // change unless a master field is itself -1.
            if (old == "old") 
            {
                old = "new";
                old_id_mg_velsavik = -1;
                old_rok = -1;
                old_ksiegi = -1;
            }
            TQ = ReadFieldMaster("id_mg_dowody", "rok", "ksiegi");
            if (!Equals(TQ[0], old_id_mg_velsavik) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi)) 
            {
                old_id_mg_velsavik = TQ[0];
                old_rok = TQ[1];
                old_ksiegi = TQ[2];
                SqlSetCommand("Select wariant, 'M' as modul from mg_dowody where id=:_id");
                SqlAddParameter("_id", TQ[0]);
                SqlOpenQuery();
                WarMod = ReadSelect();
                // With no matching row, WarMod becomes two empty strings, which leads to the
                // hidden-column branch below.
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
                if (WarMod[0] == "")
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
