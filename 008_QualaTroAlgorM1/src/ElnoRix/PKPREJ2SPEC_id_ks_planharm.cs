/*
 * Reads a ks_planharm id from the current record and, when it is positive, copies that row's sub1
 * to sub8 columns into fields of the same names.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2SPEC_id_ks_planharm: AlgorBase
    {

        public void A03()
        {
            Tid = (object[])(ReadField2("id_ks_planharm"));

            // A zero or negative id skips the query and leaves the sub fields unchanged.
            if (Tid[0] > 0)
            {
                this.SqlSetCommand(@" select sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 from ks_planharm ph where ph.id=:_id ");
                this.SqlAddParameter("_id", Tid[0]);
                this.SqlOpenQuery();
                T = (object[])ReadSelect();
                // Fields are written only when the query returned a row, and the indexes of T
                // follow the query's column order.
                if (IsSelect)
                {
                    SaveField("sub1", T[0]);
                    SaveField("sub2", T[1]);
                    SaveField("sub3", T[2]);
                    SaveField("sub4", T[3]);
                    SaveField("sub5", T[4]);
                    SaveField("sub6", T[5]);
                    SaveField("sub7", T[6]);
                    SaveField("sub8", T[7]);
                }
            }
        }

    }
}
