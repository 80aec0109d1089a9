/*
 * Undoes stages of the selected requisition: each public method passes its own mode (1 to 4) to
 * the database function mg.mg_zapotrzebowanie_cofnij. All four follow one path: read the row's
 * "id", stop if it is empty, ask for confirmation, call the function, show any message it returns,
 * then refresh grid "MR06" at that id. They share the inherited fields T, y and KOM, so each call
 * overwrites what the previous one left.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR06FC : AlgorBase
    {
        public void A01()
        {
            T = (object[])ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            // The database step runs only when ShowM returns 6; any other answer leaves the
            // requisition unchanged and the grid unrefreshed.
            y = ShowM("Czy cofnąć zatwierdzone zapotrzebowanie ?", "Magazyn", 4, 1);

            if (y == 6)
            {
                // Mode 1 matches the prompt about undoing approval; the id is bound as a bigint
                // parameter rather than built into the SQL text.
                SqlSetCommand(@" SELECT mg.mg_zapotrzebowanie_cofnij( :_id :: bigint, 1 ::integer) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                // The first column of the result is treated as a message for the user; an empty
                // string shows nothing.
                KOM = (object[])ReadSelect(0);
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);

                // The grid is refreshed whether or not a message was shown.
                GridRefresh("MR06", T[0]);
            }
        }
        public void A02()
        {
            T = (object[])ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            y = ShowM("Czy cofnąć skompletowanie zapotrzebowania ?", "Magazyn", 4, 1);

            if (y == 6)
            {

                // Mode 2 matches the prompt about undoing completion.
                SqlSetCommand(@" SELECT mg.mg_zapotrzebowanie_cofnij( :_id :: bigint, 2 ::integer) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect(0);
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);

                GridRefresh("MR06", T[0]);


            }
        }

        public void A03()
        {
            T = (object[])ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            y = ShowM("Czy skasować dokument magazynowy do zapotrzebowania ?", "Magazyn", 4, 1);

            if (y == 6)
            {
                // Mode 3 matches the prompt about deleting the warehouse document for the
                // requisition.
                SqlSetCommand(@" SELECT mg.mg_zapotrzebowanie_cofnij( :_id :: bigint, 3 ::integer) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect(0);
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);

                GridRefresh("MR06", T[0]);


            }
        }
        public void A04()
        {
            T = (object[])ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            y = ShowM("Czy anulować zapotrzebowanie ?", "Magazyn", 4, 1);

            if (y == 6)
            {
                // Mode 4 matches the prompt about cancelling the requisition.
                SqlSetCommand(@" SELECT mg.mg_zapotrzebowanie_cofnij( :_id :: bigint, 4 ::integer) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect(0);
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);

                GridRefresh("MR06", T[0]);
            }
        }
    }
}
