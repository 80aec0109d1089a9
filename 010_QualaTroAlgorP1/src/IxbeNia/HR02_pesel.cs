/*
 * Checks the pesel field with a database function and, when it passes, fills d_urodzenia and plec
 * from two more database functions. A02 sets T, which A03 reads, so A02 must run first.
 */
using System;
using System.Windows.Forms;
using System.Linq;														// dla PODZAPYTAN, LINQ 
using System.Data;														// dla PODZAPYTAN, DataTable
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR02_pesel: AlgorBase
	{
		public void A02()
		{
			P = ReadField ("pesel");
			SqlSetCommand (" SELECT iksys.valid_pesel(:_pesel::text) ");
			SqlAddParameterT<string> ("_pesel", P[0]);
			SqlOpenQuery   ();
			T  = ReadSelect();
			// A zero result means invalid: only a message appears, and the field keeps its value.
			if (T[0] == 0)
			{
				ShowM ("Pesel niepoprawny", "Komunikat");
		    }
		}

		public void A03()
		{
			if (T[0] != 0)
			{
				DN = ReadField ("pesel", "d_urodzenia", "plec");
				SqlSetCommand (" SELECT kadry.data_ur(:_pesel::varchar,:_data_ur::date) ");
				  SqlAddParameterT<string>   ("_pesel"	 , DN[0]);
				  SqlAddParameterT<DateTime> ("_data_ur"	 , DN[1]);
				SqlOpenQuery   ();
				D  = ReadSelect();
				SqlSetCommand (" SELECT kadry.plec(:_pesel::varchar,:_data_ur::varchar) ");
				  SqlAddParameterT<string> ("_pesel"	 , DN[0]);
				  SqlAddParameterT<string> ("_data_ur"	 , DN[2]);
				SqlOpenQuery   ();
				N = ReadSelect();
				// Both values are written back in a single call, after both queries have run.
				SaveField ("d_urodzenia", D[0], "plec", N[0]);
			}
		}
	}
}
