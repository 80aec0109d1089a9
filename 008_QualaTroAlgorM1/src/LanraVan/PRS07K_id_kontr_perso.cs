/*
 * A03 reads field id_kontr_perso into inherited TK, then saves element 0 as f_id_kontr_perso.
 */
namespace QualaTro.Algor.M1.LanraVan {
    public class PRS07K_id_kontr_perso : AlgorBase {

        public void A03() {
            TK = (object[])ReadField(new string[] {"id_kontr_perso"});
            SaveField("f_id_kontr_perso", TK[0]);
        }
    }
}
