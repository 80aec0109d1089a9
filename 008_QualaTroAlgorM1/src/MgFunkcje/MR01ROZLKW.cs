/*
 * When rows exist and the user confirms, sends the current row's id to the database function
 * mg.pz_kwota_dod, then refreshes grid MR01 on that id.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR01ROZLKW : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // With no rows there is no id to read, so nothing is asked or run.
            if (il > 0)
            {
                k = ShowM("Czy wykonać rozliczenie kwoty dodatkowej?", "Magazyn", 4, 1);
                // 6 matches the Windows Forms DialogResult.Yes value; any other answer skips the
                // call.
                if (k == 6)
                {
                    TId = ReadField("id");
                    SqlSetCommand(" SELECT mg.pz_kwota_dod(:id_velsavik::bigint) ");
                    // Only the first element of the read id is passed.
                    SqlAddParameter("id_velsavik", TId[0]);
                    SqlOpenDml();
                    GridRefresh("MR01", TId[0]);                    
                    ShowM("Rozliczenie zakończone.");
                }
            }
        }
    }
}
