/*
 * A18 opens the KS_LOKATA panel with nr_lokaty, but only when IsEdit() returns true.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
  public partial class KR01DEK : AlgorBase
  {
    public void A18()
    {
      if ( IsEdit() )
      {
        ShowPanel( "KS_LOKATA", "nr_lokaty" );
      }
    }
  }
}
