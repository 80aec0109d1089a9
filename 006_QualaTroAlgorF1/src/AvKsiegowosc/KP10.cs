
/*
 * Sets three inherited fields, then calls RunAlgor with "KP10A" and zero.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP10 : AlgorBase
    {
        public void A00()
        {
            d = true;
            op = 1;
            znak = "+";
            RunAlgor("KP10A", 0);
        }
    }
}
