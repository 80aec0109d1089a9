/*
 * Takes a year and month from a record's period field, runs a database function for that month,
 * then refreshes a grid.
 */
namespace QualaTro.Algor.P1.Kadry
{
public class BHR05F2 : AlgorBase
{
   public void A00()
   {
   T = (object[])ReadField(new string[] { "id", "okr_zatr" });
   // The period text must hold the year in characters 0–3 and the month in characters 5–6,
   // skipping character 4.
   _rok = ToInt(Substring(T[1],0,4));
   _mc = ToInt(Substring(T[1],5,2));

   SqlSetCommand(" SELECT place.harmbza_przetw_mc(:_rok::int2,:_mc::int2) ");
   SqlAddParameter("_rok",this._rok);
   SqlAddParameter("_mc",this._mc);
   SqlOpenDml();
   // Refreshing after the function runs lets the grid show the processed month.
   GridRefresh("HR05");

   }
}
}
