namespace QualaTro.Report.H1.HrZaswiadczenia
{
    using QualaTro.Algor;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary> SKIERBAD </summary>
    public partial class SKIERBAD : ReportBase
    {
    }
}
