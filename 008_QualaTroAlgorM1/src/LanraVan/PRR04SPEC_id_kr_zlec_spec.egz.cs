/*
 * Fills the ilosc field from the ilosckrat column of the kraty.kr_zlec_spec row with the same id,
 * but only when ilosc is zero, an id is set, and the stored value is positive.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Windows;
    using System.Windows.Forms;
    using QualaTro.Algor;
    using QualaTro.Algor.M1;

    public class PRR04SPEC_id_kr_zlec_spec : AlgorBase
    {
        public void A03()
        {
            // T[0] holds id_kr_zlec_spec and T[1] holds ilosc, in the order the names are passed.
            T = (object[])ReadField2("id_kr_zlec_spec", "ilosc");
            if ((T[1]  ==  0))
            {
                if ((T[0]  !=  0))
                {
                    // coalesce turns a NULL ilosckrat into 0, so the later positive check skips
                    // it.
                    SqlSetCommand(" SELECT coalesce(ilosckrat,0) FROM kraty.kr_zlec_spec WHERE id = :_id_kr_zlec_spec ");
                    SqlAddParameterT<System.Int64>("_id_kr_zlec_spec", T[0] );
                    SqlOpenQuery();
                    IL = (object[])ReadSelect();
                    // A zero or negative result leaves ilosc at 0.
                    if ((IL[0] > 0))
                    {
                        SaveField("ilosc", IL[0]);
                    }
                }
            }
        }
    }
}
