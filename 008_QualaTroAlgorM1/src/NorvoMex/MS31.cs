/*
 * Refreshes the MS31 grid on A01, and on A13 when the combo is CBROKMS31 or CBMCMS31, using the
 * start flag to skip the first A13 after A00 or A01.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MS31 : AlgorBase
    {
        public void A00()
        {
            start = true;
        }

        public void A01()
        {
            start = true;
            GridRefresh("MS31" );
        }
        
        public void A13()
        {
            if (start == false)
            {    
                if (Combo == "CBROKMS31")
                {
                    GridRefresh("MS31");
                }
                if (Combo == "CBMCMS31")
                {
                    GridRefresh("MS31");
                }
            }
            // The flag is cleared on every call, so only the first A13 after a start is ignored.
            start = false;    
        }

    }
}
