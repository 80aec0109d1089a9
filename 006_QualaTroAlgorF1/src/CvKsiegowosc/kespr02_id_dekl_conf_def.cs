/*
 * Subclasses AlgorBase with an A07 method that has an empty body, so calling it does nothing.
 */
#define PORTABLE
#define ADO_NET

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
	public class KESPR02_id_dekl_conf_def : AlgorBase
	{
    public void A07()
    {
    }
    }
}
