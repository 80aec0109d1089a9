using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki2
{
        public partial class EWIDENCJAST : ReportBase
        {
                /// <summary>
                /// Typed as dynamic and null until assigned.
                /// </summary>
                private dynamic s15;
        }
}
