/*
 * Sets the page, move and selection flags, the title and two subtitle fields, then runs the
 * algorithm step named NAGLOWEK1 with argument 0.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Dynamic;
using System.Drawing.Printing;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMCEW : ReportBase
    {
        public void A91()
        {
            raport_strona           = true;
            raport_move             = true;
            raport_nazwa            = "EWIDENCJA CZASU PRACY";
            raport_selekcja         = true;
            // MiesiacRok builds the first subtitle from mc_a and rok_a, so both must be set before
            // A91 is called.
            raport_nazwa_rm1        = MiesiacRok(mc_a, rok_a);
            raport_nazwa_rm2        = "";
            RunAlgor("NAGLOWEK1", 0);
        }
    }
}
