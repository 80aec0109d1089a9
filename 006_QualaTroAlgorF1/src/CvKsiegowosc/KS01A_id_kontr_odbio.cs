/*
 * Copies a kontr record's name and address columns into the form's fields whenever id_kontr_odbio
 * changes to a non-empty value. A01 must run before A03, so that TT1 holds the earlier value to
 * compare against.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KS01A_id_kontr_odbio : AlgorBase
    {
        public void A01()
        { TT1 = (object[])ReadField("id_kontr_odbio"); }

        public void A03()
        {
            TT2 = (object[])ReadField("id_kontr_odbio");
            // Only the first elements are compared, so choosing the same id again leaves the
            // fields untouched.
            if (!Equals(TT1[0], TT2[0]))
            {
                if (!IsEmpty(TT2[0]))
                {
                    SqlSetCommand(" select  skrot,nazwa1,nazwa2,nazwa3,ulica,poczta,kod,miejsce,id_wojew,nip,nr_kontr  from kontr where id=:_id ", 0);
                    SqlAddParameterT<long>("_id", TT2[0]);
                    SqlOpenQuery(0);
                    K = (object[])ReadSelect(0);

                    SaveField("skrot", K[0], "nazwa1", K[1], "nazwa2", K[2], "nazwa3", K[3], "ulica", K[4]);
                    // Column 10 (nr_kontr) is written to nr_odbio.
                    SaveField("poczta", K[5], "kod", K[6], "miejsce", K[7], "nip", K[9], "nr_odbio", K[10]);
                }
            }

        }

        public KS01A_id_kontr_odbio()
        { }
    }
}
