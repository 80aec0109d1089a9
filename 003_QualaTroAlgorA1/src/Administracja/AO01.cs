/*
 * Rewrites the connect_string field with Zaszyfruj applied to the first element of its stored
 * value.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{

  public class AO01 : AlgorBase
  {
    public void A09()
    {
      TD = (object[])ReadField("connect_string");
      ss = this.Zaszyfruj(TD[0]);
      SaveField("connect_string", ss);
    }
  }
}
