
/*
 * Runs a series of database calls for the current row, then refreshes the PN01SN1 grid according
 * to the update result and calls A03.
 */
namespace QualaTro.Algor.P1.GalroNix
{
   public partial class PN01SN1 : AlgorBase
   {
       public void A10()
       {
        if (x == 6)
             {
             SqlSetCommand(" SELECT kadry.podziel_kurch( :_id_kurch::bigint, 'ka_kurch'::text) ");
             SqlAddParameter("_id_kurch", TDane[4]);
             SqlOpenDml();
             GridRefresh("PN01SN1");
             };
       // The trigger is disabled only inside this transaction, and re-enabling it afterwards turns
       // on every trigger of ka_kurch, not just this one.
       SqlBegin();
            SqlSetCommand(" ALTeR TABLE ka_kurch disable trigger zzzarch_ka_kurch "); SqlOpenDml();
            TNEW = ReadField("id");  
            SqlSetCommand(" SELECT place.kurch_update2(:_id::int8)");
            SqlAddParameter("_id",TNEW[0]);
            SqlOpenQuery();
            TWynik = ReadSelect();
            SqlSetCommand(" ALTeR TABLE ka_kurch enable trigger all "); SqlOpenDml();
       SqlCommit();

        // Only the year and month of TD[0] reach harmbza_update2, so the day part is dropped.
        if(!IsEmpty(TD[0]))
        {
            SqlSetCommand(" SELECT place.harmbza_update2(extract(year from :d_od::date)::smallint,extract(month from :d_od::date)::smallint,:id_ka_umowy::bigint)");
            SqlAddParameter("id_ka_umowy",TDane[2]);
            SqlAddParameter("d_od",TD[0]);
            SqlOpenDml();
        };

        // Only a result of exactly 1 passes TNEW[0] to the refresh.
        if(ToInt(TWynik[0]) !=1)  GridRefresh("PN01SN1");
        else GridRefresh("PN01SN1", TNEW[0]);
        A03();
       }
   

};
}
