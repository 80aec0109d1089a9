/*
 * Two checks read the master record's status into OF and, by its first element, show a message and
 * may set result to false.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex {
    public partial class PRR01D : AlgorBase {
        public void A04()       //  status oferty
        {
            OF = ReadFieldMaster2("status");
            // Both 1 and -1 set result to false; any other status leaves result unchanged.
            if ((OF[0] == 1) || (OF[0] == -1 )) {
                ShowM("Oferta w realizacji  lub anulowana -  nie można dodawać", "Kraty", 0, 2);
                result = false;
            }
        }
        public void A06() {
            OF = ReadFieldMaster2("status");
            if (OF[0] == -1) {
                ShowM("Oferta anulowana -  nie można poprawiać", "Kraty", 0, 2);
                result = false;
            }
            // Status 1 only shows a message; result keeps its value.
            if (OF[0] == 1) {
                ShowM("Oferta w realizacji można poprawiać tylko ceny.", "Kraty", 0, 2);
            }
        }
    }
}
