/*
 * Reads the HR01D2C_rodzaj tool strip value and, for 1, 2 or 3, sets the captions of BHR01D2C1 and
 * BHR01D2C2, showing the id_ka_urzedy_skarb and kod_nfz fields only for 2.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using Eden;

    public class HR01D2C_rodzaj : AlgorBase
    {
        public void A07()
        {
            ddd = GetToolStripValue("HR01D2C", "HR01D2C_rodzaj");

            if (ddd == "1")
            {
                ObjectText("BHR01D2C1", "Do zamieszkania");
                ObjectText("BHR01D2C2", "Do korespondencji");
                ObjectVisible("id_ka_urzedy_skarb", false);
                ObjectVisible("kod_nfz", false);
            }
            else if (ddd == "2")
            {
                ObjectText("BHR01D2C1", "Do Korespondencji");
                ObjectText("BHR01D2C2", "Do zameldowania");
                ObjectVisible("id_ka_urzedy_skarb", true);
                ObjectVisible("kod_nfz", true);
            }
            else if (ddd == "3")
            {
                ObjectText("BHR01D2C1", "Do zamieszkania");
                ObjectText("BHR01D2C2", "Do zameldowania");
                ObjectVisible("id_ka_urzedy_skarb", false);
                ObjectVisible("kod_nfz", false);
            }
            // Called for every value; a value other than 1, 2 or 3 leaves captions and visibility
            // as they were.
            RefreshPcBox();
        }
    }
}
