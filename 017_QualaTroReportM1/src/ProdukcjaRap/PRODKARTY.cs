/*
 * Declares fields of the partial report class PRODKARTY, derived from ReportBase; dynamic fields
 * resolve member access at run time.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
    using QualaTro.Algor;

    public partial class PRODKARTY : ReportBase
    {
        dynamic _srt;
        dynamic a_suma;
        dynamic a_suma2;
        dynamic a_suma3;
        dynamic b_suma;
        dynamic b_suma2;
        dynamic b_suma3;
        dynamic sa1;
        dynamic sa2;
        /// <summary>
        /// Unlike the dynamic fields, this and the other object fields need a cast before their
        /// members can be used.
        /// </summary>
        object sa3;
        dynamic sb1;
        dynamic sb2;
        object sb3;
        object ss1;
        object ss2;
        object ss3;
    } // class PRODKARTY
} // namespace QualaTro.Report.M1.ProdukcjaRap
