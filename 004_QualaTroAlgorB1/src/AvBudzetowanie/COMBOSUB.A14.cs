/*
 * Records the current year and ledger, reads a variant and module pair by SQL, then hides columns
 * sub1 to sub8 when the variant is empty, or else clears subGrid and calls A00.
 */
using QualaTro.Algor.B1;
using QualaTro.Algor.B1.AvBudzetowanie;
#pragma warning disable 219
#pragma warning disable 169
#pragma warning disable 162
#region ALGOR USING
#endregion
namespace QualaTro.Algor.B1.AvBudzetowanie
{
public partial class COMBOSUB : AlgorBase
{

    public  void A14() 
    {
        // An unset "old" is seeded with "old", so the one-time reset below runs only on the first
        // call.
        old = IsVarNoEmpty("old") ? old : "old";
        if (old == "old")
        {
            old = "new";
            old_id_sl_bank = -1;
            old_rok = -1;
            old_ksiegi = -1;
        }
        TQ = Tabl("",rok,ksiegi);

        old_id_sl_bank = TQ[0];
        old_rok = TQ[1];
        old_ksiegi = TQ[2];

        // The query returns the fixed pair: variant 'T' and module 'D'.
        SqlSetCommand("Select 'T' as wariant, 'D' as modul");
        SqlOpenQuery(0);
        WarMod = ReadSelect(0);
        // With no result row, both values become empty strings.
        if (!IsSelect)
            WarMod = Tabl("","");
        else
        {
            WarMod[0] = Coalesce(WarMod[0],"");
            WarMod[1] = Coalesce(WarMod[1],"");
        }
        my_modul = WarMod[1];
        Wersja_RK = Tabl(WarMod[0],TQ[1],TQ[2]);

        // An empty variant sets IsSub to false and hides the sub columns.
        if (WarMod[0] == "")
        {
            IsSub= false;
            HideColumn("sub1",true);
            HideColumn("sub2",true);
            HideColumn("sub3",true);
            HideColumn("sub4",true);
            HideColumn("sub5",true);
            HideColumn("sub6",true);
            HideColumn("sub7",true);
            HideColumn("sub8",true);

        }
        else
        {
            subGrid=false;
            A00();
        }

    }
}
}
