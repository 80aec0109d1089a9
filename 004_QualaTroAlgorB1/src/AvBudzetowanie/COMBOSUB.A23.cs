/*
 * Looks up the register, year and books of the parent sales record, and returns early when they
 * match the values cached by the previous call. When they change, it reads the register's variant:
 * an empty variant hides columns sub1 to sub8, and any other variant clears subGrid and calls A00.
 */
using System.Linq;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using QualaTro.Algor;
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        public void A23()
        {
            // On the first call the cache fields get -1, so the comparison below fails unless the
            // row itself holds -1.
            old = IsVarNoEmpty("old") ? old : "old";
            if (old == "old")
            {
                old = "new";
                old_id_mg_rejestry = -1;
                old_rok = -1;
                old_ksiegi = -1; 
            }
            T = ReadFieldMasterMaster("id_mg_sprzedaz");
            SqlSetCommand("Select id_mg_rejestry,rok,ksiegi from mg_sprzedaz where id=:_id");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery();
            TQ = ReadSelect();
            // czy wszystko wymagane jest w tym samym rejstrze
            if (Equals(TQ[0], old_id_mg_rejestry) && Equals(TQ[1], old_rok) && Equals(TQ[2], old_ksiegi))
                return;
            // The cache is updated before the variant lookup, so a later call with the same three
            // values returns early whichever branch runs below.
            old_id_mg_rejestry = TQ[0];
            old_rok = TQ[1];
            old_ksiegi = TQ[2];
            // sprawdzamy rodzaj rejestru
            SqlSetCommand("Select wariant, 'S' as modul from mg_rejestry where id=:_id");
            SqlAddParameter("_id", TQ[0]);
            SqlOpenQuery();
            WarMod = ReadSelect();
            // With no register row, the variant and module both become empty strings, which leads
            // to the branch that hides the columns.
            if (!IsSelect)
                WarMod = Tabl("", "");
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
                return;
            }
            subGrid = false;
            A00();
        }
    }
}
