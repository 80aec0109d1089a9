/*
 * Declares one part of the partial class BREIMPH, derived from AlgorBase, holding only its public
 * parameterless constructor.
 */
using System.Web;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Xml.Xsl;


using System.Resources;

using QualaTro.Algor;
using QualaTro.Algor.BankRenmeVex;

namespace QualaTro.Algor.BankRenmeVex.BankImpBre
{
    public partial class BREIMPH : AlgorBase
    {
       
        /// <summary>
        /// The empty body leaves all setup to AlgorBase's parameterless constructor and any field
        /// initializers.
        /// </summary>
        public BREIMPH()
            : base()
        {

        }
}
}
