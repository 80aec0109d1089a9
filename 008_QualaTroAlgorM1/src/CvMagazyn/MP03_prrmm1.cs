/*
 * Passes the "MR01_prrmm1" tool-strip value read under "MR01" to Show.
 */
namespace QualaTro.Algor.M1.CvMagazyn {
public class MP03_prrmm1 : AlgorBase {

public void A07() {
dynamic c_val1 = GetToolStripValue("MR01", "MR01_prrmm1");
Show(c_val1);
}
}
}
