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
        /// All four fields start null until assigned; sel_param and wydz are typed as object, so
        /// their readers must cast and handle null.
        /// </summary>
        private dynamic il_o;
        private dynamic il_or;
        private object sel_param;
        private object wydz;
    }
}
