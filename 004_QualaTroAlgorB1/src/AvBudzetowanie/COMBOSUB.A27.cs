/*
 * Reruns setup only when the master record's id, rok or ksiegi changes, keeping the last seen
 * triple in the old_ fields. Setup reads WarMod and Wersja_RK through Tabl, then either hides
 * columns sub1 to sub8 or hands off to A00.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        public void A27()
        {
            old = IsVarNoEmpty("old") ? old : "old";
            // On the first call the cached triple is set to -1, so setup runs unless the master
            // fields equal that value.
            if (old == "old")
            {
                old = "new";
                old_id_zallelor_karty_drogowe = -1;
                old_rok = -1;
                old_ksiegi = -1;
            }
            TQ = (object[])ReadFieldMaster(new[]{"id", "rok", "ksiegi"});
            if (!Equals(TQ[0], old_id_zallelor_karty_drogowe) || !Equals(TQ[1], old_rok) || !Equals(TQ[2], old_ksiegi))
            {
                old_id_zallelor_karty_drogowe = TQ[0];
                old_rok = TQ[1];
                old_ksiegi = TQ[2];
                WarMod = Tabl("","S");
                my_modul = "P";
                Wersja_RK = Tabl("", TQ[1], TQ[2]);
                // An empty first WarMod entry turns the sub columns off; otherwise A00 runs with
                // subGrid cleared first.
                if (WarMod[0] == "")
                {
                    IsSub = false;
                    HideColumn( "sub1", true );
                    HideColumn( "sub2", true );
                    HideColumn( "sub3", true );
                    HideColumn( "sub4", true );
                    HideColumn( "sub5", true );
                    HideColumn( "sub6", true );
                    HideColumn( "sub7", true );
                    HideColumn( "sub8", true );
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
