namespace QualaTro.Report.M1.ProdukcjaRap
{
    using QualaTro.Algor;

    public partial class PRODKARTY : ReportBase
    {
        /// <summary>
        /// All these fields are typed object with no initializer, so each reads null until it is
        /// first assigned.
        /// </summary>
        object _srt;
        object a_suma;
        object a_suma2;
        object a_suma3;
        object b_suma;
        object b_suma2;
        object b_suma3;
        object sa1;
        object sa2;
        object sa3;
        object sb1;
        object sb2;
        object sb3;
        object ss1;
        object ss2;
        object ss3;
    } // class PRODKARTY
} // namespace QualaTro.Report.M1.ProdukcjaRap
