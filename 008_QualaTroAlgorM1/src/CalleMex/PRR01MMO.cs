/*
 * A00 hands control to the PRR02MMO algorithm with 0 and does nothing else.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01MMO : AlgorBase
	{
        public void A00()
        {
            RunAlgor("PRR02MMO", 0);
        }
    }
}
