/*
 * Calls RefreshCounters with the name OR02ZAL from its single method A12.
 */
namespace QualaTro.Algor.M1.AvZamowienia {
public class OR02ZAL : AlgorBase {
public void A12() {
RefreshCounters("OR02ZAL");
}
}
}
