/*
 * Declares an empty public constructor; the row layouts are declared in Init.
 */
namespace QualaTro.Report.M1.MgFakturaStrF
{
    using QualaTro.Algor;

    public partial class GFAKTURA2F : ReportBase
    {
        public GFAKTURA2F()
        {
        }

    }
}
