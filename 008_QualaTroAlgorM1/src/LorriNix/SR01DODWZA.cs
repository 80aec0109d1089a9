/*
 * Reads a flag of the warehouse picked in the SR01DODWZ tool strip and uses it to toggle which of
 * two price columns of the SR01DODWZA panel is hidden.
 */
namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01DODWZA : AlgorBase
    {

        public void A01()
        {
            // ACT1
            dynamic magazyn = GetToolStripValue("SR01DODWZ", "SR01DODWZ_id_mg_magazyny");
            // SQL1
            SqlSetCommand(@" SELECT coalesce(b_kmg3,false) FROM mg_magazyny WHERE id = :id_magazyn ");
            SqlAddParameterT<long>("id_magazyn", magazyn);
            SqlOpenQuery();

            TM = ReadSelect();
            // START2
            TName1 = Tabl("cena1");
            TName2 = Tabl("cena3");
            // The two HideColumnPanel calls always get opposite values, and a true flag swaps
            // which column gets true.
            if (TM[0])
            {
                // START3
                HideColumnPanel("SR01DODWZA", true, TName1);
                HideColumnPanel("SR01DODWZA", false, TName2);
            } // END3
            else
            {
                // START3
                HideColumnPanel("SR01DODWZA", false, TName1);
                HideColumnPanel("SR01DODWZA", true, TName2);
            } // END3
        }
        // END2
    }
}
