/*
 * Recomputes the ilosc field from ilosc_przel when id_mg_przeliczniki changes: A01 stores the
 * current id, and A03 compares it and, on a change, multiplies by the factor read from
 * mg_przeliczniki.
 */
using System;
using System.Windows.Forms;
using System.Data.Sql;
using Microsoft.CSharp.RuntimeBinder;
using J = QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OP03GZAM2_id_mg_przeliczniki : J.AlgorBase
    {
    public void A01()
    {
        TT1 = (object[])ReadField( new string[] {"id_mg_przeliczniki"});
    }
    public void A03()
    {
        TT2 = (object[])ReadField( new string[] {"id_mg_przeliczniki"});
        // Only a changed id triggers recomputation, so A01 must run first to fill TT1.
        if (!Equals(TT1[0], TT2[0]))
        {
            TGrid = (object[])ReadField( new string[] {"id_mg_zam_obce","id_mg_przeliczniki","ilosc_przel","id_mg_slin"});
            il_prz = TGrid[2];
            if ( !IsEmpty(TGrid[1]) )
            {
                SqlSetCommand("" +
            " SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                SqlAddParameterT<long>(@"id_p",TGrid[1]);
                SqlOpenQuery(0);
                TJmP = (object[])ReadSelect(0);
                // With no row or a zero factor, ilosc_przel is kept as is; for example, 2.5 with
                // factor 1.2 gives 3.
                if (!IsSelect)
                   TJmP = Tabl(new Object[] {0,0});
                else if ( TJmP[1]!=0 )
                {
                    il_prz = Round((TGrid[2]*TJmP[1]),4);
                }
            }
            SaveField(@"ilosc",il_prz);
        }
    }
    }

}
