/*
 * Snapshots id and r_grubosc in A01; A02 rereads them and, if r_grubosc changed, sends both to a
 * database function, failing when it returns a message.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Data.Common;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01LMKALK_r_grubosc : AlgorBase 
    {
        public void A01()
        {
            // A02 compares against this snapshot, so A01 must run first.
            TT1 = ReadField("id","r_grubosc");
        }
        public void A02()
        {
            TT2 = ReadField("id","r_grubosc");
            // Unchanged values skip the database call entirely.
            if (!Equals(TT1[1],TT2[1]))
            {
                SqlSetCommand("Select kraty.kro_zlec_ceny_m_edit(:_id::bigint,:r_grubosc::numeric,'G' ::text)");
                SqlAddParameterT<long>("_id",TT2[0]);
                SqlAddParameterT<decimal>("r_grubosc",TT2[1]);
                SqlOpenQuery();
                KOM=ReadSelect();
                if (KOM[0]!="")
                { 
                    ShowM(KOM[0],"Komunikat",0,2);
                    result=false;
                }
            }
        }

    }
}
