/*
 * Calls DruP with the selection field and then with six row fields, and finishes with a LineMove
 * call on the base class.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL : ReportBase
    {
        public void A96()
        {
            DruP("v03", this.nap_selekt);
            DruP("a21", this.c_lp, this.c_nazwa_opis, this.c_jm, this.c_ilosc, this.c_cena, this.c_kwota);
            base.LineMove(1, 1);
        }
    }
}
