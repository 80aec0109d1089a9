/*
 * Declares an AlgorBase-derived handler whose A27 method takes no action when called.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class MGFAZKROPKI : AlgorBase
	{
		public void A27()
		{
		}
	}
}
