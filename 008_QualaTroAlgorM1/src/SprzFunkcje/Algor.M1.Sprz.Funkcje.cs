/*
 * Declares two subclasses of AlgorBase that add no members; each constructor only calls the base
 * constructor, so all behavior comes from AlgorBase.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1G : AlgorBase
    {
        public BSEFAK1G() : base() 
        {
              
        } // BSEFAK1G
    } // class BSEFAK1G
    public class BSEFAK1H : AlgorBase
    {
        public BSEFAK1H() : base() 
        {
                     
        } // BSEFAK1H
    } // class BSEFAK1H
} // Namespace
