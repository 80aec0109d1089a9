/*
 * Declares a public parameterless constructor for the partial IBIZNES24 class, which derives from
 * AlgorBase.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using QualaTro.Algor;

using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
    public partial class IBIZNES24 : AlgorBase
    {
        /// <summary>
        /// The body is empty, but the implicit base() call still runs AlgorBase's parameterless
        /// constructor first.
        /// </summary>
        public IBIZNES24()
        {

        }
    }
}
