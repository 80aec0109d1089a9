/*
 * Blocks use of a group code while ka_umowy rows still reference it in grupa_st. A11 tests the
 * current kods value; A09 tests the previous value, but only when an existing record's code
 * changes. Each shows a message and sets result to false on a match.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace QualaTro.Algor.P1.AvKadry
{
	public class KSGRUPA : AlgorBase
	{
		public void A11()
		{
			TT = ReadField("kods");
			SqlSetCommand(" SELECT EXISTS (SELECT 1 FROM ka_umowy WHERE grupa_st=:kod) ", 0);
			SqlAddParameterT<string>("kod", TT[0]);
			SqlOpenQuery();
			TW = ReadSelect();
			if (TW[0])
			{
				ShowM("Ten kod jest już używany w umowach", "Komunikat", 0, 2);
				result = false;
			}
		}

		public void A09()
		{
			r = IsNewRecord();
			if (!r)
			{
				T1 = ReadField("kods");
				T2 = ReadFieldOld("kods");
				// If the code is unchanged, the query is skipped, so edits to other fields pass
				// this check.
				if (!Equals(T1[0], T2[0]))
				{
					SqlSetCommand(" SELECT EXISTS (SELECT 1 FROM ka_umowy WHERE grupa_st=:kod) ", 0);
					SqlAddParameterT<string>("kod", T2[0]);
					SqlOpenQuery();
					TW = ReadSelect();
					if (TW[0])
					{
						ShowM("Ten kod jest już używany w umowach", "Komunikat", 0, 2);
						result = false;
					}
				}
			}
		}
	}
}
