/*
 * Calls GridRefresh with the name OR02ZALS from its single method A01.
 */
namespace QualaTro.Algor.M1.AvZamowienia {
public class OR02ZALS : AlgorBase {
public void A01() {
GridRefresh("OR02ZALS");
}
}
}
