/*
 * Sets result to false when the master record's id_kontr_perso field is empty.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc {
    public partial class KSRACHBANK: AlgorBase {
        public void A04() {
            this.T = this.ReadFieldMaster("id_kontr_perso");
            if (IsEmpty(T[0]))
                this.result = false;
        }
    }
}
