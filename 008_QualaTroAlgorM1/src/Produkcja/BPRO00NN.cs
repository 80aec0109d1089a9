/*
 * Asks for confirmation, then passes the current record's id to produkcja.numer_nadaj, shows any
 * message it returns and refreshes the PRO00 grid at that id.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00NN : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            if (!IsEmpty(T[0]))
            {
                // 4 and 6 equal WinForms YesNo buttons and the Yes result; other answers skip the
                // call.
                k = ShowM("Czy nadać numer projektu aktualnej ofercie  ?","Komunikat",4);
                if (k == 6)
                {
                    SqlSetCommand("select produkcja.numer_nadaj(:id::bigint);");
                    SqlAddParameterT<long>("id", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // An empty first column skips the message, but the grid still refreshes.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    GridRefresh("PRO00", T[0]);
                }
            }
        }

    }
}
