/*
 * Fills a zero cena0 with cena1 plus cena_zc spread over ilosc, each step rounded to four places.
 */
namespace QualaTro.Algor.M1.CvMagazyn {
public class MR01SPEC_cena_zc : AlgorBase {
   public void A03() {
      TCe   = (object[])ReadField2(new string[] { "cena0","ilosc","cena1","cena1w","cena_zc","opera" });

      // A nonzero ilosc is required because it divides w_nab below.
      if (TCe[ 5] != "7" &&
	   TCe[ 0] == 0m && TCe[ 1] != 0m) {
	    w_nab = Round( TCe[ 2] * TCe[ 1], 4) + TCe[ 4];
	    cen0 =  Round( w_nab / TCe[ 1], 4);

        SaveField("cena0", cen0);
      }
      }
}
}
