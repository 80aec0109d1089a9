

/*
 * Three parameterless entry points pass fixed arguments to inherited helpers, and A05 and A06 make
 * identical calls.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie {
    public partial class DS06 : AlgorBase {

        /// <summary>
        /// Licznik dokumentów
        /// </summary>
        public void A03() {
            // The key passed here is this class's own name.
            RefreshCounters("DS06");
        }

        public void A05() {
            RunAlgor("COMBOSUB", 3);
        }

        public void A06() {
            RunAlgor("COMBOSUB", 3);
        }
    }
}
