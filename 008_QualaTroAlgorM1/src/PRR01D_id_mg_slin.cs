
/*
 * A03 hands the inherited RunAlgor an algorithm name and the number 3.
 */
namespace QualaTro.Algor.M1 .LanraVan {

public class PRR01D_id_mg_slin:AlgorBase {
    public void A03() {
        RunAlgor("PRR02D_id_mg_slin", 3);
    }
}
}
