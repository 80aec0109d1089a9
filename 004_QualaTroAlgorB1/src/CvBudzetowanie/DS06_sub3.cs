/*
 * Stores ":sub3" in the shared field my_sub, then runs COMBOSUB with 2.
 */
namespace QualaTro.Algor.B1.CvBudzetowanie {
    public class DS06_sub3 : AlgorBase {
        public void A03() {
			my_sub=":sub3";
			RunAlgor("COMBOSUB",2);
        }
    }
}
