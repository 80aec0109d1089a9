using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor.Runtime.Binder; 
using QualaTro.Algor.Runtime.AlgorNt;
using T = System.Object;
using QualaTro.Algor.M1.Lib;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01MM : AlgorBase
	{
        public void A32()
        {
            // Reloads the PRR01MM grid so it reflects the current data.
            GridRefresh("PRR01MM");
        }
    }
}
