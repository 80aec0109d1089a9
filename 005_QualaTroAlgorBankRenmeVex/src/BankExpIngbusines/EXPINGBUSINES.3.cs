namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{
    using QualaTro.DataCenter;
    using QualaTro.Rpc.Server;
    using QualaTro.Utils;
    using Telbetix.Utils;
    using QualaTro.Zankoul;
    using QualaTro.Payam.ImportExport.ImportExportCommon;
    using QualaTro.Algor.Administrator.LogUtils;
    
    public partial class EXPINGBUSINES : AlgorBase
    {
        /// <summary>
        /// Each call assigns x the fixed value 1, so repeated calls leave x at 1 whatever it held
        /// before.
        /// </summary>
        public void A02()
        {
            x = 1;
        }
    }
}
