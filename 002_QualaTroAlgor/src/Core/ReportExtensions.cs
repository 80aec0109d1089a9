/*
 * Passes the first "id" field value, as text, to SQL function iksys.uprawnienia_rapexcel and
 * returns SqlOpenFun's boolean result.
 */
namespace QualaTro.Algor.Core
{
   public static class ReportExtensions
   {
      public static bool CanGenerateReport(this AlgorBase algorBase)
      {
         long idOsoba = algorBase.ReadField("id")[0];

         algorBase.SqlSetCommand("SELECT iksys.uprawnienia_rapexcel(:id::text)");
         algorBase.SqlAddParameter("id", idOsoba);

         return algorBase.SqlOpenFun();
      }
   }
}
