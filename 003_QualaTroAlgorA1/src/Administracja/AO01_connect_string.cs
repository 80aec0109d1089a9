/*
 * An AlgorBase subclass whose only method, A03, has an empty body.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{

  public class AO01_connect_string : AlgorBase
  {
    public void A03()
    {

    }
  }

}
