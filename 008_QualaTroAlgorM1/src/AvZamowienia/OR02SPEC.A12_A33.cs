
/*
 * A12 drops the current position from the Rpoz and Rpoz_g views, re-sums them into the order
 * views, then rebuilds every table from whichever record PosCP(0) finds. A33 runs A51 then A40
 * only when the current id is empty.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        public void A12()
        { // Cofnij pozycje bez definicji
            // Both view pairs are updated with the same key, so the plain and _g totals stay in
            // step.
            DTVRemove("Rpoz", ToString(Rpoz[0]));
            DTVRemove("Rpoz_g", ToString(Rpoz[0]));
            DTVSum("Rpoz", "Rzam","zamowienie");
            DTVSum("Rpoz_g", "Rzam_g", "zamowienie_g");
            // If PosCP finds no record it gives -1, and the tables are then built with the key
            // "-1" instead of a read id.
            iRec = PosCP(0);
            if (iRec > -1)
            {
                Rpoz = ReadField("id");
                Tpoz = DTVTabl("Rpoz", ToString(Rpoz[0]));
                Tpoz_g = DTVTabl("Rpoz_g", ToString(Rpoz[0]));
            }
            else
            {
                Tpoz = DTVTabl("Rpoz", "-1");
                Tpoz_g = DTVTabl("Rpoz_g", "-1");
            };
            Tzam = DTVTabl("Rzam", "zamowienie");
            Tzam_g = DTVTabl("Rzam_g", "zamowienie_g");
            if (TablCount(Tpoz) > 0)
            {
                A40(); // sparsuj Spec
            };
            GridRefresh("OR02SPEC");
            RefreshCounters("OR02");
            RefreshCounters("OR02SPEC");

        }

        public void A33()
        { // Dgen
            EX = ReadField("id");
            if (IsEmpty(EX[0]))
            {
                A51();
                A40();
            };
        }
    }
}
