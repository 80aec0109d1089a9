/*
 * Adds two object-typed fields to the partial RAPORT2 report class.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrHarm4
{
   public partial class RAPORT2 : ReportBase
   {
     
      /// <summary>
      /// Typed object, so readers must cast any stored value.
      /// </summary>
      object Tz, Tp;
   }
}
