/*
 * Subclasses AlgorBase; its A07 passes the fixed key "KP05D_ksiegi" to ReloadComboData.
 */
#define PORTABLE
#define ADO_NET

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
	public class KP05D_rok : AlgorBase
	{
  public void A07()
  {
    ReloadComboData("KP05D_ksiegi");
  }
  }
}
