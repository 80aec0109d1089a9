/*
 * Sets op to 1 and znak to "+" like KP10OBL, but with d false, then runs KP10A.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP10PLUS : AlgorBase
    {
        public void A00()
        {
            d =  false;
            op =  1;
            znak =  "+";
            RunAlgor("KP10A", 0);
        }
    }
}
