/*
 * Fails the check when opera is code 2, 7 or 8 and id_mg_kpr is empty, by clearing result and
 * calling OpenKropki.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public partial class MR01SPEC_id_mg_kpr : AlgorBase
    {
        public void A02()
        {

            // TGru keeps the order of the requested names: opera at index 0, id_mg_kpr at 1.
            TGru = (object[])ReadField(new string[] { "opera", "id_mg_kpr" });
            
            if( (TGru[0] == "2" ||  TGru[0] == "7" || TGru[0] == "8" ) && IsEmpty(TGru[1])  )
            {
                result = false;
                OpenKropki();

            }

        }
    }
}
