using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki2
{
        public partial class EWIDENCJAST : ReportBase
        {
                /// <summary>
                /// Typed as object and null until assigned; callers must cast.
                /// </summary>
                private System.Object s15;
        }
}
