/*
 * KA01_rok's A07 only passes "KA01_ksiegi" to the inherited ReloadComboData.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc {
    public class KA01_rok : AlgorBase {
        public void A07() {
            ReloadComboData("KA01_ksiegi");
        }
    }
}
