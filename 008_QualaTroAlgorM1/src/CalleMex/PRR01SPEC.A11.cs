/*
 * Stops a deletion when the master record's status is 1 or -1 by showing a message and setting
 * result to false.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01SPEC : AlgorBase
    {
        public void A11()
        {
            this.OF = ReadFieldMaster2(new string[] { "status" });
            // Any other status, including 0, leaves result unchanged.
            if ((this.OF[0] == 1) || (((this.OF[0]) == -1)))
            {
                ShowM(@"Oferta w realizacji lub anulowana - nie można kasować", "Kraty", 0, 2);
                this.result = false;
            }
        }

    }
}
