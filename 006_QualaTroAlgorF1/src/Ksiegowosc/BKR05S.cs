/*
 * Merges the bank statements selected in grid KR05 through the database function
 * modulf1.bank_scalenie, once at least two rows are selected and the user confirms, then refreshes
 * the grid and shows the function's returned message.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKR05S : AlgorBase
	{
		public void A00()
		{
			// T[0] is the record id passed to the merge; T[1] is the bank id used in the refresh
			// filter.
			base.T = (object)(object[])base.ReadField(new string[]
			{
				"id",
				"id_sl_bank"
			});
			base.st = (base.GridSelRow("KR05"));
			if (IsEmpty(base.st))
			{
				base.ShowM("Nie zaznaczono żadnego wyciągu!", "Księgowość", 0, 2);
				return;
			}

			base.c = ",";
			// The selection is a comma-separated string, so "5,7" counts as 2 and is enough to
			// merge.
			base.iCount = (SplitCount(ToString(base.st), base.c));
			if (base.iCount > 1)
			{
				if (!IsEmpty(base.T[0]))
				{
					base._nr = (0);
					base.y = (base.ShowM("Czy wykonać scalenie zaznaczonych wyciągów?", "Komunikat", 4, 1));
					// 6 matches DialogResult.Yes.
					if (base.y == 6)
					{
						base.SqlSetCommand(" SELECT modulf1.bank_scalenie(:id::bigint,:nr::integer,:_idy::text) ", 0);
						SqlAddParameterT<long>("id", base.T[0]);
						SqlAddParameterT<int>("nr", this.ToInt(base._nr));
						SqlAddParameterT<string>("_idy", base.st);
						base.SqlOpenQuery(0, null);
						base.TW = (object)(object[])base.ReadSelect(0);
						// The filter is set before GridRefresh.
						base.wh = (("rok_kal=" + base.rok_kal + " and mc_kal=" + base.mcKal + " and ksiegi=" + base.ksiegi + " and id_sl_bank=") + base.T[1]);
						base.GridRefresh("KR05");
						ShowM(base.TW[0], "Ksiegowość", 0, 0);
						return;
					}
					base.ShowM("Scalenie anulowane!", "Księgowość", 0, 2);
					return;
				}
				else
				{
					base.ShowM("Brak rekordów!", "Księgowość", 0, 2);
					return;
				}
			}
			else
			{
				base.ShowM("Zaznaczono za mało rekordów!", "Księgowość", 0, 2);
				return;
			}
		}


	}
}
