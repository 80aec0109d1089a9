/*
 * A32 only refreshes the PRR01MM grid; nothing else is defined here.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01MM : AlgorBase
	{
        public void A32()
        {
            GridRefresh("PRR01MM");
        }
    }
}
