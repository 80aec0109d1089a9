/*
 * Sets d to false, op to -1 and znak to "-", then runs KP10A with argument 0.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP10MINUS : AlgorBase
    {
        public void A00()
        {
            d =  false;
            op =  -1;
            znak =  "-";
            RunAlgor("KP10A", 0);
        }
    }
}
