using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Data.Common;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using QualaTro.Algor;
using QualaTro.Tools.Kernel;
using QualaTro.Tools.ImportExport;
using QualaTro.Agent.Executive;
using QualaTro.Agent.Executive.Semantics.Expression;
using QualaTro.Agent.Executive.Semantics.Statement;
using QualaTro.Agent.Algebra.Implementation;
using QualaTro.Kernel.Static;
using QualaTro.Kernel.Dynamic;
using QualaTro.Kernel;
using QualaTro.Teller;
using QualaTro.Teller.Implementation;
using QualaTro.Teller.Linq;
using QualaTro.Report;
using QualaTro.Report.Controls;
using QualaTro.Report.CustomControls;
using QualaTro.Report.Rendering.Pdf;
using Eden.Query;

namespace QualaTro.Report.M1.MgZestfakt
{
    /// <summary>
    /// Wydruk wartości zestawień faktur
    /// </summary>
    public partial class FASF03 : QualaTro.Algor.ReportBase
    {
        private object br;
        private object r_br;

        #region generated
        #region user code
        public void A02()
        {
            DruP("p02", this.typ, this.rej, "", "", "", "", "", "", "", "", br, this.wn, this.ma);
            br = 0m;
            this.wn = 0m;
            this.ma = 0m;
        }
        #endregion
        #endregion

        #region generated
        #region user code
        public void A03()
        {
            DruP("p03", "", "", "Razem", "", "", "", "", "", "", "", r_br, this.r_wn, this.r_ma);
        }
        #endregion
        #endregion
    }
}
