/*
 * Stores ":sub1" in the shared field my_sub, then runs COMBOSUB with 2.
 */
namespace QualaTro.Algor.B1.CvBudzetowanie {
    public class DS06_sub1 : AlgorBase {
        public void A03() {
			my_sub=":sub1";
			RunAlgor("COMBOSUB",2);
        }
    }
}
