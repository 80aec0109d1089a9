namespace QualaTro.Algor.BankRenmeVex.BankImpPkobp
{
    public partial class PKOBPIMP : AlgorBase
    {
        #region AlgorRegion

#pragma warning disable CS0108, CS0114, SA1013, SA1007 // ignore warnings
#line hidden
        /// <summary>
        /// Constructor
        /// </summary>
        public PKOBPIMP()
            : base()
        {
        }
#pragma warning restore CS0108, CS0114
#line default
        #endregion
    }
}
