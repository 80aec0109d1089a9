/*
 * Compares the year and month of the first "data" entry against rokKal and mcKal, and warns if
 * either differs.
 */
namespace QualaTro.Algor.M1.CvMagazyn {
public class MR01_data : AlgorBase {

public void A02() {
TGr = (object[])ReadField("data");
r = rokKal;
m = mcKal;
rg = Year(ToString(TGr[0]));
mg = Month(ToString(TGr[0]));
if (r != rg || m != mg) {
    ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!","Magazyn");
}
}
}
}
