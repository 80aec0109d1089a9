/*
 * Sets d to true, op to 1 and znak to "+", then runs KP10A with argument 0.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP10OBL : AlgorBase
    {
        public void A00()
        {
            d =  true;
            op =  1;
            znak =  "+";
            RunAlgor("KP10A", 0);
        }
    }
}
