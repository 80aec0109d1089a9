/*
 * Hides the inherited A05 with one that calls the base RunAlgor with a fixed name and 5.
 */
namespace QualaTro.Algor.N1.CvNarzedziownia {
    public class NKPRKROPKIZ_ind:AlgorBase {
        /// <summary>
        /// Being declared with new, this runs only when called through this class's type, not
        /// through an AlgorBase reference.
        /// </summary>
        new public void A05() {
            base.RunAlgor("NKPRKROPKIZ_naz",5);
        }
    }
}
