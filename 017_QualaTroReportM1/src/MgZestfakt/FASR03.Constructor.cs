/*
 * Gives FASR03 a public constructor that only runs ReportBase's parameterless constructor.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.MgZestfakt
{
    using QualaTro.Algor;

    public partial class FASR03 : Algor.ReportBase
    {
       public FASR03()
       {
       }
       }
}

#pragma warning restore 1591
