/*
 * Rejects a record whose d_end_umowy date is earlier than its d_start date by showing a message
 * and setting result to false.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11_d_end_umowy : AlgorBase
    {
        public 						void A02()
        {
            DN = (object[])ReadField("d_start", "d_end_umowy");
			// If either date is empty, the check is skipped; equal dates pass because only a
			// strictly earlier end date fails.
			if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]) && DN[1]<DN[0])
			{
				ShowM("'Data zwolnienia' nie może być wcześniejsza od 'Data przyjęcia'", "Komunikat", 0, 3);
				result = false;
			}
        }
    }
}
