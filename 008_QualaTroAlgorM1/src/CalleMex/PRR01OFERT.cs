/*
 * A01 and A32 both refresh the PRR01OFERT grid, so either event gives the same result.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01OFERT : AlgorBase
	{
        public void A01()
        {
            GridRefresh("PRR01OFERT");
        }
        
        public void A32()
        {
            GridRefresh("PRR01OFERT");
        }
    }
}
