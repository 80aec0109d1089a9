/*
 * Two record rules: one writes Data() into an empty d_potwierdzenia once potwierdzone is true; the
 * other restores the id_mg_jmiar value captured in A01.
 */
#region

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

#endregion

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZZAM1_potwierdzone : AlgorBase
    {
        public void A03()
        {
            TGrid = (object[])ReadField("potwierdzone", "d_potwierdzenia");
            // An existing d_potwierdzenia is never overwritten.
            a = IsEmpty(TGrid[1]) && TGrid[0] == true ? true : false;
            if (a)
                SaveField("d_potwierdzenia", Data());
        }
    }
    public class PRO01ZZAM2_id_mg_jmiar : AlgorBase
    {
        public void A01()
        {
            // A01 must run before A03, which compares against this snapshot.
            TT1 = (object[])ReadField("id_mg_jmiar");
        }
        public void A03()
        {
            TT2 = (object[])ReadField("id_mg_jmiar");
            T = (object[])ReadField2("id_mg_slin");
            // The restore happens only when id_mg_slin is positive.
            if (!Equals(TT1[0], TT2[0]) && T[0] > 0)
                SaveField("id_mg_jmiar", TT1[0]);
        }
    }
}
