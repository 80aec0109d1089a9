/*
 * Fills empty rok and mc fields by asking database functions to derive them from the d_od date;
 * fields that already hold a value are left as read.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class PR14C_d_od: AlgorBase
    {
        public void A03()
        {
            // Indexes 0, 1 and 2 of T hold d_od, rok and mc, which the checks below rely on.
            this.T = (object[])this.ReadField(new string[] { "d_od", "rok", "mc" });

            if (IsEmpty(this.T[1]))
            {
                this.SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");
                this.SqlAddParameter("_d_od", this.T[0]);
                this.SqlAddParameterT<long>("_rok", this.T[1]);

                this.SqlOpenQuery();
                this.TId = (object[])this.ReadSelect();
                this.SaveField("rok", this.TId[0]);
            }

            if (IsEmpty(this.T[2]))
            {
                this.SqlSetCommand(" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");
                this.SqlAddParameter("_d_od", this.T[0]);
                this.SqlAddParameterT<long>("_mc", this.T[2]);

                this.SqlOpenQuery();
                // Only the first column of the returned row is saved, as for rok above.
                this.TId1 = (object[])this.ReadSelect();
                this.SaveField("mc", this.TId1[0]);
            }
        }
    }
}
