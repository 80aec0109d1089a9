/*
 * Flags a d_waznosci earlier than d_egzamin by showing a message and setting result false.
 */
using System.Linq.Expressions;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1C_d_waznosci : AlgorBase
    {
        public void A02()
        {
            DN = ReadField("d_egzamin", "d_waznosci");

            // If either date is empty, the check is skipped.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]) && DN[1] < DN[0])
              {
                  ShowM("'Data ważności' nie może być wcześniejsza od 'Data egazminu'", "Komunikat", 0, 3);
                  result = false;
               }
            }
        }
    }
