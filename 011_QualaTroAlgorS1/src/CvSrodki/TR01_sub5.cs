/*
 * Sets my_sub to :sub5, then runs COMBOSUB with argument 4 from A01 or 2 from A03.
 */
namespace QualaTro.Algor.S1.CvSrodki
{
    public class TR01_sub5 : AlgorBase
    {
        public void A01()	/* #runs */
        {
            my_sub=":sub5";
            RunAlgor("COMBOSUB",4);
        }

        public void A03()	/* #runs */
        {
            my_sub=":sub5";
            RunAlgor("COMBOSUB",2);
        }
    }
}
