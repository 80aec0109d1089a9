/*
 * Optionally calls kadry.podziel_kurch when x is 6, then reads the id field and calls
 * place.kurch_update2 for it with trigger zzzarch_ka_kurch disabled. If TD[0] is set, it calls
 * place.harmbza_update2, then refreshes the grid and calls A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    using QualaTro.Algor;
    
    public partial class HR11N1 : AlgorBase
    {
        public void A10()
        {
            if (x == 6 ) {
                SqlSetCommand(" SELECT kadry.podziel_kurch( :_id_kurch::bigint, 'ka_kurch'::text) ");
                SqlAddParameter("_id_kurch", TDane[4]);
                SqlOpenDml();
                GridRefresh("HR11N1");
            }

            TNEW = ReadField("id");

            // The trigger changes and the update share one transaction, so all of them take effect
            // together at SqlCommit.
            SqlBegin();
            SqlSetCommand(" ALTER TABLE ka_kurch disable trigger zzzarch_ka_kurch ");
            SqlOpenDml();

            SqlSetCommand(" SELECT place.kurch_update2(:_id::int8)");
            SqlAddParameter("_id", TNEW[0]);
            SqlOpenQuery();
            TWynik = ReadSelect();

            // This re-enables every trigger on ka_kurch, not only zzzarch_ka_kurch.
            SqlSetCommand(" ALTER TABLE ka_kurch enable trigger all ");
            SqlOpenDml();
            SqlCommit();

            if (!IsEmpty(TD[0])) {
                // Only the year and month of TD[0] reach the function.
                SqlSetCommand(" SELECT place.harmbza_update2(extract(year from :d_od::date)::smallint,extract(month from :d_od::date)::smallint,:id_ka_umowy::bigint)");
                SqlAddParameter("id_ka_umowy", TDane[2]);
                SqlAddParameter("d_od", TD[0]);
                SqlOpenDml();
            } // Not IsEmpty

            // When the function returned 1, TNEW[0] is passed to GridRefresh. Any other result
            // refreshes without it.
            if (ToInt(TWynik[0]) == 1) {
                GridRefresh("HR11N1", TNEW[0]);
            }
            else {
                GridRefresh("HR11N1");
            } // Wynik

            A03();
        }
    }
}
