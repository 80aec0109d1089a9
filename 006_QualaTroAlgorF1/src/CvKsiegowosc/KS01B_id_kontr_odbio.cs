/*
 * When id_kontr_odbio changes between A01 and A03, this copies that contractor's name and address
 * fields from kontr into the record.
 */
#pragma warning disable 436

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KS01B_id_kontr_odbio : global::QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            // This is the value before editing, and A03 compares against it, so A01 must run
            // first.
            this.TT1 = (object[])this.ReadField(new string[] { "id_kontr_odbio" });
        }
        
        public void A03()
        {
            this.TT2 = (object[])this.ReadField(new string[] { "id_kontr_odbio" });
            if (!Equals(TT1[0], TT2[0]))
            {
                // A cleared id leaves the copied fields untouched.
                if (!IsEmpty(TT2[0]))
                {
                    SqlSetCommand(@" select  skrot,nazwa1,nazwa2,nazwa3,ulica,poczta,kod,miejsce,id_wojew,nip,nr_kontr from kontr where id=:_id ");
                    SqlAddParameterT<long>("_id", TT2[0]);
                    SqlOpenQuery(0);
                    this.K = (object[])this.ReadSelect(0);
                    // Indices follow the select column order, K[8] is not copied, and nr_kontr
                    // lands in nr_odbio.
                    SaveField("skrot", K[0], "nazwa1", K[1], "nazwa2", K[2], "nazwa3", K[3], "ulica", K[4], "poczta", K[5], "kod", K[6], "miejsce", K[7], "nip", K[9], "nr_odbio", K[10]);              
                }
            }
        }
    }
}
