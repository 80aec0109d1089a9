/*
 * KA02_rok's A07 only passes "KA02_ksiegi" to the inherited ReloadComboData.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc {
    public class KA02_rok : AlgorBase {
        public void A07() {
            ReloadComboData("KA02_ksiegi");
        }
    }
}
