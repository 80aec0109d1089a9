/*
 * Saves icolor as 13 when the first grupa value from the PRO07 panel is non-empty, otherwise NULL.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
  public class PRO07 : AlgorBase
  {
    public void A09()
    {
      dynamic grupa = ReadFieldPanel("PRO07", "grupa")[0];

      if (!IsEmpty(grupa))
        SaveField("icolor", 13);
      else
        SaveField("icolor", NULL);
    }
  }
}
