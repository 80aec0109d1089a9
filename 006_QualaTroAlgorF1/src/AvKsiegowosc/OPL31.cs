/*
 * Saves the first value of the current record's id field under :OPL31IDUZYT, then runs the OPL80
 * combo selection; A01 and A03 repeat A00.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class OPL31 : AlgorBase
	{
		public void A00()
		{
			T = ReadField( "id" );
			SaveView( ":OPL31IDUZYT", T[0] );
			GridSetComboSelectMyForm("OPL80", "id_wpx_oplaty_rejestr_zmienne");
		}



		public void A01()
		{
			A00();
		}

		public void A03()
		{
			A00();
		}
	}
}
