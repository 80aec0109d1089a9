/*
 * Each entry point sets the shared fields d, op and znak before running KP07A; A00 and A21 set
 * identical values, A22 clears d, and A23 also negates the sign.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{    

    public class KP07 : AlgorBase
    {
    
        public void A00()
        {
            this.d = true;
            this.op = 1;
            this.znak = "+";
            this.RunAlgor("KP07A", 0);
        }
        public void A21()
        {
            this.d = true;
            this.op = 1;
            this.znak = "+";
            this.RunAlgor("KP07A", 0);
        }
        public void A22()
        {
            this.d = false;
            this.op = 1;
            this.znak = "+";
            this.RunAlgor("KP07A", 0);
        }
        public void A23()
        {
            this.d = false;
            // Only here do op and znak both turn negative, -1 with "-".
            this.op = -1;
            this.znak = "-";
            this.RunAlgor("KP07A", 0);
        }
    }
}
