using QualaTro.Libr;
using QualaTro.Libr.Forms;
using QualaTro.Libr.Reports;
using QualaTro.Libr.Excel;
using QualaTro.Libr.Net;
using Telbetix.Utils;



namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class ZAR015OZLOKRA : AlgorBase
    {

        /// <summary>
        /// Refreshes the settlement grid on request.
        /// </summary>
        public void A01()
        {
            GridRefresh("ZAR01ROZLOKRA");
        }

    }
}
