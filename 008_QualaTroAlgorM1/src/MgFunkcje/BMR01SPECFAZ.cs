/*
 * Asks whether item names stay as on the linked invoice, passes the master id and that choice to a
 * database function, shows any message it returns, then refreshes the grid.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR01SPECFAZ : AlgorBase
    {


        public void A00()
        {
            T = (object[])ReadFieldMaster("id", "id_ks_faz");

            // T[1] holds id_ks_faz and T[0] the master id.
            if (!IsEmpty(T[1]))
            {
                y = ShowM("Czy nazwy indeksów pozostawić takie jak na fakturze", "Magazyn",3);
                // Any answer other than 6 or 7 returns before the database call.
                if (y == 6) fl = 1;
                else if (y == 7) fl = 0;
                else return;

                SqlSetCommand("select mg.mg_from_fz(:id_pz::bigint,:fl::int2)");
                SqlAddParameterT<long>("id_pz", T[0]);
                SqlAddParameterT<short>("fl", fl);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                if (KOM[0] != "")
                    ShowM(KOM[0], "Komunikat", 0, 2);
                GridRefresh("MR01SPEC");
            }
            else ShowM("Nie wybrano faktury zakupu");
        }
    }
}
