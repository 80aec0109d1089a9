/*
 * Guard checks that warn the user and veto an action by setting result to false, blocking adding
 * when no year is chosen and blocking editing or deleting of completed order items.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using System.Windows.Forms;

    public class PRR01Z : AlgorBase
    {
        public void A04()
        {
            p = MasterPanelName();
            // When the master panel is PRR02 the action is refused without any message.
            if (p == "PRR02")
            {
                result = false;
            }
            else
            {
                _rok = GetToolStripValue("PRR01", "PRR01_rok_kal");
                // A value of "." means no year has been chosen yet.
                if (_rok == ".")
                {
                    ShowM(@"Przed dodaniem nowego zamówienia wybierz najpierw rok w ofertach", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }

        public void A06()
        {
            Zam = (object[])ReadField2("wykonano");
            // Only the first element of the "wykonano" value is tested.
            if (Zam[0])
            {
                ShowM("Pozycja zamówienia zrealizowana - nie można poprawiać", "Kraty", 0, 2);
                result = false;
            }
        }

        public void A11()
        {
            Zam = (object[])ReadField2("wykonano");
            if (Zam[0])
            {
                ShowM("Pozycja zamówienia zrealizowana - nie można kasować", "Kraty", 0, 2);
                result = false;
            }
        }
    }
}
