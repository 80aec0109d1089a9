/*
 * Reads the mc_kal field and, when its first element holds a value, calls a database function with
 * it and saves the first column of the result into the etap field.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01BSL : AlgorBase
    {
        public void A09()
        {
            MC = (object[])ReadField("mc_kal");
            if (!IsEmpty(MC[0]))
            {

                SqlSetCommand("Select modulf1.rmkal_rm_m(:rokKal::int2,:_mc::int2,'F1'::varchar)");
                // The value is bound as a short to match the int2 cast in the query.
                SqlAddParameterT<short>("_mc", MC[0]);
                SqlOpenQuery();

                TMC = (object[])ReadSelect();
                SaveField("etap", TMC[0]);

            }
        }
    }
}
