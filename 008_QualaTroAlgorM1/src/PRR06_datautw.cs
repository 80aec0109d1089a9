/*
 * A03 fills the datawys field with the read datautw value when datawys is empty.
 */
namespace QualaTro.Algor.M1
{
  namespace LanraVan
  {
    public class PRR06_datautw: AlgorBase
    {
      public void A03()
      {
        TG = ReadField(new string[]{"datautw","datawys"});
        // A non-empty datawys is never overwritten.
        if(IsEmpty(TG[1])) SaveField("datawys",TG[0]);
      }

    }
  }
}
