/*
 * Reacts to changes of the master record's plan-project id, year and book: unchanged keys skip all
 * work, otherwise a variant is read from mg_dowody, Wersja_RK is built from variant, year and
 * book, and either the eight sub columns are hidden or A00 runs.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    /// <summary>
    /// @Id: COMBOSUB
    /// </summary>
    public partial class COMBOSUB : AlgorBase
    {

        /// <summary>
        /// @Id: COMBOSUB.S_IN.A
        /// </summary>
        public void A25()
        {

            // On the first run "old" is unset, so the branch below seeds the remembered keys with
            // -1, forcing the first comparison to differ.
            old = IsVarNoEmpty("old") ? old : "old";

            if (old == "old")
            {
                old = "new";
                old_id_ks_planproj = -1;
                old_rok = -1;
                old_ksiegi = -1;
            }

            TQ = (object[])ReadFieldMaster("id_ks_planproj", "rok", "ksiegi");

            // Returns only when all three fields equal their remembered values.
            if (!(!Equals(TQ[0], old_id_ks_planproj) || !Equals(TQ[1], old_rok) ||
                            !Equals(TQ[2], old_ksiegi)))
            {
                return;
            }

            old_id_ks_planproj = TQ[0];

            // WarMod
            SqlSetCommand("Select wariant, 'M' as modul from mg_dowody where id=:_id");
            SqlAddParameter("_id", TQ[0]);
            SqlOpenQuery();
            WarMod = (object[])ReadSelect();
            // With no matching row, variant defaults to "1" and module to "".
            if (!IsSelect)
                WarMod = Tabl("1", "");
            else
            {
                WarMod[0] = Coalesce(WarMod[0], "");
                WarMod[1] = Coalesce(WarMod[1], "");
            }
            
            WarMod = Tabl("1");
            my_modul = "P";

            Wersja_RK = Tabl(WarMod[0], TQ[1], TQ[2]);

            // An empty variant means no sub columns apply, so they are hidden and A00 is skipped.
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

                return;
            }

            subGrid = false;
            A00();
        }
    }

}
