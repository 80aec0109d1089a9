/*
 * Copies the first value read from cena2 into the cena1 field.
 */
namespace QualaTro.Algor.M1.LanraVan
{//alg
  public class PRR02F1POZ_cena2 : AlgorBase
  {
    public void A03()
    {
      TCen = (object[])ReadField2("cena2");

      SaveField("cena1", TCen[0]);
    }
  }
}
