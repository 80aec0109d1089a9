/*
 * Runs five actions on the selected row of the MR06 grid. Each method reads the row's "id" field
 * into the inherited T array and does nothing if it is empty. It then asks a Yes/No question and
 * proceeds only when ShowM returns 6, the value of DialogResult.Yes. After that it calls the
 * database function mg.mg_zapotrzebowanie with the id and an operation code from 1 to 5, shows any
 * message the function returns, and refreshes the grid. T, y and KOM are inherited fields that
 * each call overwrites.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR06FG : AlgorBase
    {
        /// <summary>
        /// Operation code 1 confirms the requisition. The other methods repeat this flow with codes
        /// 2 to 5.
        /// </summary>
        public void A01()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy zatwierdzić zapotrzebowanie ?", "Magazyn", 4, 1);
                if (y == 6)
                {
                    // The id is bound as a named parameter and cast to bigint in SQL. The trailing
                    // integer picks the operation, so the SQL function decides what changes.
                    SqlSetCommand(" SELECT mg.mg_zapotrzebowanie( :_id :: bigint, 1 ::integer) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // An empty first column means the function returned no message. Any other text
                    // is shown to the user.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    // The refresh runs whether or not a message was shown, so the grid reflects
                    // the database after the call.
                    GridRefresh("MR06", T[0]);
                }
            }
        }

        /// <summary>
        /// Operation code 2 marks the requisition as completed.
        /// </summary>
        public void A02()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy oznaczyć zapotrzebowanie jako skompletowane?", "Magazyn", 4, 1);
                if (y == 6)
                {
                    SqlSetCommand(" SELECT mg.mg_zapotrzebowanie( :_id :: bigint, 2 ::integer) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("MR06", T[0]);
                }
            }
        }

        /// <summary>
        /// Operation code 3 issues a warehouse document for the requisition.
        /// </summary>
        public void A03()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy wystawić dokument magazynowy do zapotrzebowania ?", "Magazyn", 4, 1);
                if (y == 6)
                {
                    SqlSetCommand(" SELECT mg.mg_zapotrzebowanie( :_id :: bigint, 3 ::integer) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("MR06", T[0]);
                }
            }
        }

        /// <summary>
        /// Operation code 4 restores a cancelled requisition.
        /// </summary>
        public void A04()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy przywrócić anulowane zapotrzebowanie ?", "Magazyn", 4, 1);
                if (y == 6)
                {
                    SqlSetCommand(" SELECT mg.mg_zapotrzebowanie( :_id :: bigint, 4 ::integer) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("MR06", T[0]);
                }
            }
        }

        /// <summary>
        /// Operation code 5 copies the selected requisition to a new one.
        /// </summary>
        public void A05()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy skopiować zaznaczone zapotrzebowanie na nowe ?", "Magazyn", 4, 1);
                if (y == 6)
                {
                    SqlSetCommand(" SELECT mg.mg_zapotrzebowanie( :_id :: bigint, 5 ::integer) ");
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    // Unlike the other four methods, this refresh passes no id.
                    GridRefresh("MR06");
                }
            }
        }
    }
}
