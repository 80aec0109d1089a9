/*
 * Reads a stored SQL condition and message from zallelor_sl_dodatki, evaluates the condition on
 * the zallelor_karty_drogowe row, and shows the message when the condition yields false.
 */
namespace QualaTro.Algor.M1.ElnoRix
{
	public class PKPREJ2_id_zallelor_sl_dodatki1: AlgorBase
	{
		public void A03()
		{
			T=ReadField2("id","id_zallelor_sl_dodatki1");
			// A null wh becomes 'true', so rows without a condition never show the message.
			SqlSetCommand("select coalesce(wh,'true'),wh_opis from zallelor_sl_dodatki where id=:_id",0);
			SqlAddParameter("_id",T[1]);
			SqlOpenQuery(0);
			WH=ReadSelect(0);
			if (IsSelect)
			{
				a=WH[0];
				// The stored text becomes the select expression itself, so it must be valid SQL
				// over zallelor_karty_drogowe columns.
				s1="Select "+a+" from zallelor_karty_drogowe where id=:id_dod";
				SqlSetCommand(s1);
				SqlAddParameter("id_dod",T[0]);
				SqlOpenQuery(0);
				W=ReadSelect(0);
				if (IsSelect)
				{
					if (!W[0])
					{
						ShowM(WH[1],"Komunikat",0,3);
					}
				}
			}
		}

	}
}
