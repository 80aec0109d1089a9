using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2:ReportBase
    {
        /// <summary>
        /// Untyped (dynamic) settings fields, bound at run time.
        /// </summary>
        dynamic
        c_order1,
            c_order2, Col, i_kumul1, i_kumul2, i_order1, i_order1c, i_order2, i_order2c, war1_naz,
        war1_opis, war2_naz, war2_opis;
    }
}
