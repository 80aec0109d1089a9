using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
    //-----------------------------------------------------------------
    // class STANZATRUDN
    //-----------------------------------------------------------------
    //
    // STANZATRUDN - stan zatrudnienia
    //-----------------------------------------------------------------
    public partial class STANZATRUDN : ReportBase
    {
        /// <summary>
        /// All four fields are typed as object and start null until assigned, so every reader must
        /// cast and handle null.
        /// </summary>
        private object il_o;
        private object il_or;
        private object sel_param;
        private object wydz;
    }
}
