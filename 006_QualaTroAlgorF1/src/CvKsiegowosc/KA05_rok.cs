/*
 * KA05_rok's A07 only passes "KA05_ksiegi" to the inherited ReloadComboData.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc {
    public class KA05_rok : AlgorBase {
        public void A07() {
            ReloadComboData("KA05_ksiegi");
        }
    }
}
