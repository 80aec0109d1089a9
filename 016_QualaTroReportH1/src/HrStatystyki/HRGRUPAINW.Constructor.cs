using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{

    public partial class HRGRUPAINW : ReportBase
    {
        #region Constructors

        public HRGRUPAINW() { }


        #endregion
    }

}
