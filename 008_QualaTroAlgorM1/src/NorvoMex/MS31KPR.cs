/*
 * Its single handler, A01, only refreshes the MS31KPR grid.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MS31KPR:AlgorBase
    {
        public void A01()
        {
            GridRefresh("MS31KPR");
        }
    }
}
