/*
 * Fills the rok and mc fields from the rok_kal and mc_kal fields through one database query.
 */
namespace QualaTro.Algor.P1.PlanFunkcje
{
    /// <summary>
    /// KALENDARZ
    /// </summary>
    public class PRO15C : AlgorBase
    {
        public void A09()
        {
            T = ReadField(new string[] { "rok_kal", "mc_kal" });
            SqlSetCommand(@"select  modulf1.rmkal_rm_r(:r::int2,:m::int2,'F1'::varchar,:ksiegi::int2)::int2,modulf1.rmkal_rm_m(:r::int2,:m::int2,'F1'::varchar,:ksiegi::int2)::int2", 0);
            
            SqlAddParameter("r", T[0]);
            SqlAddParameter("m", T[1]);
            SqlOpenQuery(0);
            // RM[0] and RM[1] follow the select's column order, so the first value goes to rok and
            // the second to mc.
            RM = ReadSelect(0);
            
            SaveField("rok", RM[0], "mc", RM[1]);
        }
    }
}
