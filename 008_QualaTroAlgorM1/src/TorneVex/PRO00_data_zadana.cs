/*
 * Copies the stored foreign order date into result_date when that field is not empty.
 */
using System.Data.SqlClient;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00_data_zadana : AlgorBase
    {
        /// <summary>
        /// wyliczenie daty zadanej
        /// </summary>
        public void A06()
        {
            DN1 = ReadField(new[] {"data_zlecenie_obca"});

            // An empty stored date leaves result_date as it was.
            if (!IsEmpty(DN1[0]))
            {
                result_date = DN1[0];
            }
        }
    }
}
