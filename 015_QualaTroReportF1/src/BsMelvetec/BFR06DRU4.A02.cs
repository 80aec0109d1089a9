/*
 * Prints the SUMA totals row from t2, first closing the page and starting a new one if the
 * vertical position exceeds 260.
 */
namespace QualaTro.Report.F1.BsMelvetec
{
    public partial class BFR06DRU4 : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            poz_y = GetPosY();

            if (poz_y > 260)
            {
                LineMove(-1, "p02");
                DruP("p02", " ", " ", " ", " ", " ", " ", " ");
                NowaStronaF();
            }


            // Only t2 entries 2, 4 and 7 are printed; the other columns stay blank.
            DruP("p05", " ", "SUMA", t2[2], " ", t2[4], " ", " ", t2[7]);


        }
    }
}
