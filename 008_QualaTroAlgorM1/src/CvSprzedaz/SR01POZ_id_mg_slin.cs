/*
 * Runs a check on the current record: A02 reads fields and marks it failed, then calls OpenKropki,
 * when the first value read is "U" or "K" and the second is 0.
 */
using System.Dynamic;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public partial class SR01POZ_id_mg_slin : AlgorBase
    {
        public void A02()
        {
            TGr = ReadField2("opera","id_mg_slin","id_mg_velsavik"); // jeden uzupełniony, drugi NULL
            TGMr = ReadFieldMasterMaster2("rodzaj");
            // Both parts must hold: TGr = {"K", 0} sets result to false, but {"K", 5} or {"X", 0}
            // leaves result as it was.
            if ( (TGr[0] == "U" || TGr[0] == "K") && TGr[1] == 0 )
            {
                result = false;
                OpenKropki();
            }
        }
    }
}
