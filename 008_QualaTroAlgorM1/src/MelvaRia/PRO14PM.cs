/*
 * A02 refreshes the PRO14P grid, A05 moves the panel's current cell to kod_kreskowy, and A06
 * checks the record's status.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO14PM : AlgorBase
    {
        public void A02()
        {
            GridRefreshMyForm("PRO14P");
        }

        public void A05()
        {
            PanelSetCurrentCell("kod_kreskowy");
        }

        public void A06()
        {
            T = ReadField("status");

            // When the first status value is true, the message is shown and result becomes false;
            // otherwise result is left unchanged.
            if ( T[0] )
            {
                ShowM("Pozycja anulowana - Poprawa niemożliwa", "Produkcja", 0, 2);

                result = false;
            }


        }
    }
}
