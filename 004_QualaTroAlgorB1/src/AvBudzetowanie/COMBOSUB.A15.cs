/*
 * Reacts to a change of the master-master record's id_mg_rejestry, rok and ksiegi by remembering
 * the last triple and returning early while it repeats. On a new triple it reads the register's
 * wariant, builds Wersja_RK from it with rok and ksiegi, and then either hides columns sub1 to
 * sub8 or hands over to A00.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.B1;
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        public void A15()
        {
            old = IsVarNoEmpty("old") ? old : "old";
            // The first pass stores -1 sentinels, so the key read below differs from them unless
            // all three values are -1.
            if (old == "old")
            {
                old = "new";
                old_id_mg_rejestry = -1;
                old_rok = -1;
                old_ksiegi = -1;
            }
            TQ = ReadFieldMasterMaster("id_mg_rejestry", "rok", "ksiegi");
            if (Equals(TQ[0], old_id_mg_rejestry) && Equals(TQ[1], old_rok) && Equals(TQ[2], old_ksiegi)) return;

            old_id_mg_rejestry = TQ[0]; //mg_rejestry.id
            old_rok = TQ[1]; //mg_rejestry.rok
            old_ksiegi = TQ[2]; //mg_rejestry.ksiegi

            SqlSetCommand("Select wariant, 'S' as modul from mg_rejestry where id=:_id", 0);
            SqlAddParameter("_id", TQ[0]);
            SqlOpenQuery();

            /* wariant, modul */
            WarMod = ReadSelect();
            // A missing register row yields an empty wariant and module, which leads to hiding the
            // sub columns below.
            if (!IsSelect)
            {
                WarMod = Tabl("", "");
            }
            else
            {
                WarMod[0] = Coalesce(WarMod[0], "");
                WarMod[1] = Coalesce(WarMod[1], "");
            }
            my_modul = WarMod[1]; // my_modul

            /* nazwa versionu budzet
             * */
            Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]); // 0 - rectype, 1 - rok, 2 - ksiegi

            //czy sub budzetowania włączony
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
                // subGrid is reset before A00 runs.
                subGrid = false;
                A00();
            }
        }
    }
}
