/*
 * Passes the d_od and d_do fields as dates to the database function mg.il_mc and saves its first
 * returned value in the il_mc field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03POZ_d_do : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField("d_od", "d_do");
            SqlSetCommand(" SELECT mg.il_mc(:_d_od::date,:_d_do::date) ");
            SqlAddParameter("_d_od", TGr[0]);
            SqlAddParameter("_d_do", TGr[1]);
            SqlOpenQuery();
            IlMc = (object[])ReadSelect();
            SaveField("il_mc", IlMc[0]);
        }
    }
}
