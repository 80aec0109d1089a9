/*
 * Reads the d_od and d_do fields, passes them as dates to the database function mg.il_mc, and
 * saves its first result into il_mc.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03POP_d_do : AlgorBase
    {

        public void A03()
        {
            this.TGr = this.ReadField("d_od", "d_do");
            this.SqlSetCommand(" SELECT mg.il_mc(:_d_od::date,:_d_do::date) ");
            // TGr[0] and TGr[1] follow the order of the names given to ReadField.
            this.SqlAddParameter("_d_od", this.TGr[0]);
            this.SqlAddParameter("_d_do", this.TGr[1]);
            this.SqlOpenQuery();
            this.IlMc = this.ReadSelect();
            this.SaveField("il_mc", this.IlMc[0]);
        }

	}
}
