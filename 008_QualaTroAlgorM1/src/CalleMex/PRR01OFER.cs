/*
 * Eight classes, PRR01OFERA to PRR01OFERH, each have an A00 whose only step is to call RtfEdytor.
 * Nothing is read, queried or refreshed here first.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01OFERA : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
        
    }
    
    /// <summary>
    /// Its body is the same as in PRR01OFERA. Only the class name tells the eight apart, so a
    /// change meant for all of them has to be made in each one.
    /// </summary>
    public class PRR01OFERB : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    public class PRR01OFERC : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    public class PRR01OFERD : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    
    public class PRR01OFERE : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    public class PRR01OFERF : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    public class PRR01OFERG : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }

    public class PRR01OFERH : AlgorBase
	{
        public void A00()
        {
            RtfEdytor();
        }
    }
}
