/*
 * Refreshes the sub-column setup only when the master record's id, rok, ksiegi or wariant changes,
 * caching those values between calls and reading the variant and module for the id from ks_faz.
 */
using System;
using System.Data.OleDb;
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        public void A21()
        {
            // An empty cache is marked "old" so the values below are reset to -1, which makes the
            // first comparison differ unless a field holds -1.
            old = IsVarNoEmpty("old") ? old : "old";
            if (old == "old")
            {
                old = "new";
                old_id = -1;
                old_rok = -1;
                old_ksiegi = -1;
                old_wariant = -1;
            }

            TQ = (object[])ReadFieldMaster("id", "rok", "ksiegi", "wariant");     //Pobierz pola id, rok, ksiegi i wariant z MasterTable
            // Equals on boxed values also checks type, so an int 5 against a long 5 counts as a
            // change.
            if (!Equals(TQ[0], old_id) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi) || !Equals(TQ[3], old_wariant))
            {
                old_id = TQ[0];
                old_rok = TQ[1];
                old_ksiegi = TQ[2];
                old_wariant = TQ[3];

                SqlSetCommand("Select f.wariant, 'Z' as modul from ks_faz f where f.id=:_id");
                SqlAddParameter("_id", TQ[0]);
                SqlOpenQuery();
                WarMod = (object[])ReadSelect();
                // With no ks_faz row, variant and module both become "", which leads to the
                // hidden-columns branch.
                if (!IsSelect) WarMod = Tabl(new Object[2] { "", "" });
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
                    // subGrid is cleared before A00 runs, so A00 sees it as false.
                    subGrid = false;
                    A00();
                }
            }
        }
    }
}
