#pragma warning disable 1591

namespace QualaTro.Algor.M1.CalleMex
{
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;
    using System.CodeDom.Compiler;
    using System.Collections.Concurrent;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Drawing.Text;
    using System.IO.Compression;
    using System.IO.IsolatedStorage;
    using System.Net.Mail;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Permissions;
    using System.Timers;
    using System.Web;
    using System.Web.Compilation;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Windows.Forms;


    public partial class PRR01SPECZC : AlgorBase
    {
        /// <summary>
        /// Both arguments are literals, so renaming the class leaves the "PRR01SPECZC" string
        /// unchanged; keep the two in step by hand.
        /// </summary>
        public void A33() { this.RunAlgor("PRR01SPECZC", 1); }
    }
}
#pragma warning restore 1591
