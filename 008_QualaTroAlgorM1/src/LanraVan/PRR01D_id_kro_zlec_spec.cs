/*
 * When the row's id_kro_zlec_spec is positive, A03 looks up the highest lporz_s among
 * kraty.kro_zlec_dodatki rows with that id and saves the next number into lporz_s.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using System.Windows.Forms;

    public class PRR01D_id_kro_zlec_spec: AlgorBase {
        public void A03() {
            TGr = ReadField2("id_kro_zlec_spec");
            dynamic tgr = TGr;
            if (tgr[0] > 0) {
                // coalesce turns an empty result into 0, so the first row gets 1.
                SqlSetCommand(" SELECT coalesce(max(lporz_s),0)+1 FROM kraty.kro_zlec_dodatki WHERE id_kro_zlec_spec=:idd ");
                SqlAddParameter("idd", tgr[0]);
                SqlOpenQuery();
                TNaz = ReadSelect();
                dynamic tnaz = TNaz;
                SaveField("lporz_s", tnaz[0]);
            }
        }
    }
}
