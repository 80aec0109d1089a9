/*
 * Resets a set of working fields: A01 first calls the inherited Edytuj with true, then writes each
 * field through SetValue. Apart from _produkt, the fields come in matched _old and _new groups of
 * six. In each group, four fields take NULL, and the serr_n and ocynk fields take the result of
 * ToString("???").
 */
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


    public class PRR01SPECZP : AlgorBase
    {
        public void A01() {
            base.Edytuj(true);
            
            base.SetValue("_produkt", NULL);

            base.SetValue("_oldoczkox", NULL);
            base.SetValue("_oldoczkoy", NULL);
            base.SetValue("_oldnosny", NULL);
            base.SetValue("_oldlaczacy", NULL);
            // These two fields get the value of ToString("???") rather than NULL, unlike the four
            // fields above.
            base.SetValue("_oldserr_n", ToString("???"));
            base.SetValue("_oldocynk", ToString("???"));

            // The _new group mirrors the _old group field for field, so a field added to one group
            // needs its twin in the other.
            base.SetValue("_newoczkox", NULL);
            base.SetValue("_newoczkoy", NULL);
            base.SetValue("_newnosny", NULL);
            base.SetValue("_newlaczacy", NULL);
            base.SetValue("_newserr_n", ToString("???"));
            base.SetValue("_newocynk", ToString("???"));
        }
    }
}
