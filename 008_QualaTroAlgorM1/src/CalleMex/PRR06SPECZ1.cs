/*
 * A01 refreshes the PRR06SPECZ1 grid; no other members exist.
 */
using System.Security;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06SPECZ1: AlgorBase
    {

        public void A01() 
        {
            base.GridRefresh("PRR06SPECZ1");
        }

    }
}
