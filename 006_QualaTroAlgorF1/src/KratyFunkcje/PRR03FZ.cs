/*
 * Asks the user to confirm finishing the production list for the selected row, then runs
 * kraty.lp_finish on its id and refreshes the PRR03 grid.
 */
namespace QualaTro.Algor.F1.KratyFunkcje {
    using System.Windows.Forms;


    public class PRR03FZ : AlgorBase {
     
         public void A00()
         {
               T = (object[])ReadField("id");
               if (!IsEmpty(T[0])) 
               {
                    k = ShowM("Czy chcesz zakończyć listę produkcyjną ?","Kraty",MessageBoxButtons.YesNo);
                    // 6 is the numeric value of DialogResult.Yes, so the database call runs only
                    // when the user answers Yes.
                    if (k == 6)
                    {
                           ProgressStart();
                           SqlSetCommand(" SELECT kraty.lp_finish(:idd::bigint) ");
                           SqlAddParameter("idd",T[0]);
                           SqlOpenDml();
                           GridRefresh("PRR03",T[0]);
                           ProgressStop();
                    }
               }
         }
     }
}
