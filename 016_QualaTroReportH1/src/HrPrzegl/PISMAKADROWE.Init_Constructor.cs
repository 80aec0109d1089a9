/*
 * Overrides the report's Init to pass fixed values to inherited setup calls, and declares an empty
 * constructor that sets nothing.
 */
namespace QualaTro.Report.H1.HrPrzegl
{
    using Algor;

    public partial class PISMAKADROWE : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            this.MarginesInit(0, 1, 1, 0);
            Orientacja(false);
            Podajnik(1);
            Skala(100,100);
            
        }

        public PISMAKADROWE()// ctor
        {
        }
    }
}
