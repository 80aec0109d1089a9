/*
 * A01 keeps the nazwa value in TT1 so that A03, called afterwards, can detect a change and fill
 * empty unit and VAT ids from a query.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    //klasa z funkcjami algorytmu
    public class OR01SPEC_nazwa : AlgorBase
    {
        public  void A01()
        {
            TT1 = ReadField("nazwa");
        }

        public  void A03()
        {
            TT2 = ReadField("nazwa");
            // Only the first elements are compared, and TT1 still holds the value read in A01 at
            // this point.
            if (!Equals(TT1[0], TT2[0]))
            {
                TGr = ReadField2("id_mg_slin");

                // TT1 is reused here, so the nazwa value from A01 is gone after this line.
                TT1 = ReadField("id_mg_jmiar", "id_sl_vat");
                if(TGr[0]==0)
                {
                    SqlSetCommand(" SELECT (select id from mg_jmiar where jmiar~'szt' limit 1),(select id from sl_vat where st_vat='23') ");
                    SqlAddParameter("idd", TGr[0]);
                    SqlOpenQuery();
                    TNaz = ReadSelect();
                    // Ids that are already set are kept, and only empty ones take the queried
                    // values.
                    if (IsEmpty(TT1[0]))
                        SaveField("id_mg_jmiar", TNaz[0]);
                    if (IsEmpty(TT1[1]))
                        SaveField("id_sl_vat", TNaz[1]);
                }
            }
        }
    };
}
