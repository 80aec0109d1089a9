namespace QualaTro.Report.H1.Hr01 {
    using QualaTro.Algor;
    using System.Reflection;
    using Microsoft.CSharp.RuntimeBinder;
    using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
    using ExpressionType = System.Linq.Expressions.ExpressionType;

    public partial class SKLWYNWYDZ : ReportBase {
    }
}
