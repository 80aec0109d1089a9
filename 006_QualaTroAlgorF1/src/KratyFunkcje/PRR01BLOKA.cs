/*
 * Runs the database function kraty.usun_cu for the current record's id when the id is not empty,
 * then refreshes three grids so they show the result.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01BLOKA : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id");

            if (!IsEmpty(T[0]))
            {
                SqlSetCommand("SELECT kraty.usun_cu(:_id::bigint)");
                SqlAddParameter("_id", T[0]);

                // Runs as a data-changing statement, not a query, so no result row is read back.
                SqlOpenDml();
                GridRefreshMyForm("PRR01SPEC");
                GridRefresh("PRR01SPECD");
                GridRefresh("PRR01D");
            }
        }
    }
}
