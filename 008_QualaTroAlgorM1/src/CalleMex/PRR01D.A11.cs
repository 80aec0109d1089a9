/*
 * Refuses a deletion when the master record's status field is 1 or -1, showing a message and
 * setting result to false.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    using System;
    using System.Windows.Forms;





    using S = System.Int32;

    public  partial class PRR01D : AlgorBase
    {
        public void A11()
        {
            string[] fld;
            fld = new string[] { "status" };
            OF = (object[])ReadFieldMaster2(fld);
            // Only status values 1 and -1 refuse; any other value leaves result as it was.
            if (OF[0] == 1 || OF[0] == -1)
            {
                ShowM("Oferta w realizacji  lub anulowana -  nie można kasować", "Kraty", 0, 2);
                result = false;
            }
        }
    }

}
