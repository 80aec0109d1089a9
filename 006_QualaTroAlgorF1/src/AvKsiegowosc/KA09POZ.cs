/*
 * Refuses a correction when the first element of the master record's status is "W" ('Wysłany'),
 * showing a message and setting result to false.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Windows;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA09POZ : AlgorBase
    {
		public void A06()
        {
            T = ReadFieldMaster2("status");
            if(T[0] == "W")
            {
                ShowM("Deklaracja ma status 'Wysłany' - poprawa niemożliwa!!", "Komunikat", 0, 2);
                result = false;
            }
		}
	}
}
