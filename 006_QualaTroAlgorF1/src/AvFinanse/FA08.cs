/*
 * Turns off the FA08 edit panel and hides the BFA08P button when the connected database is not one
 * of two named databases.
 */
namespace QualaTro.Algor.F1.AvFinanse
{
    using System.Windows.Forms;
    using QualaTro.Algor;
    using QualaTro.Algor.F1;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    
    
    public class FA08 : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(" SELECT current_database() ", 0);
            base.SqlOpenQuery(0, null);
            // The first column of the row read back from query 0 holds the database name.
            BAZA = ((object[])(base.ReadSelect(0)));
            if ((BAZA[0] != "edenz_wody") && (BAZA[0] != "edenz_91"))
            {
                PanelEdycja("FA08", false, false, false);
                base.HideButton("BFA08P", true);
            }
        }
    }
}
