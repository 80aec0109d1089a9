/*
 * Asks whether to issue an invoice for a receipt and, on yes, passes the sale id to
 * mg.paragon_faktura, then refreshes grid SR01.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public class PARAGONFAKNAP : AlgorBase
	{
		public void A00()
		{
			base.k = base.ShowM("Czy wystawić fakturę do paragonu?", "Sprzedaż", MessageBoxButtons.YesNo, 1);
			// 6 is DialogResult.Yes.
			if (base.k == 6)
			{
				base.TId = (object[])base.ReadField("id_mg_sprzedaz");
				// Without a sale id, no invoice is created.
				if (!IsEmpty(base.TId[0]))
				{
					base.SqlSetCommand(" SELECT mg.paragon_faktura(:idd) ");
					SqlAddParameter("idd", base.TId[0]);
					base.SqlOpenDml();
					GridRefresh("SR01", base.TId[0]);
					base.ShowM("Teraz można drukować fakturę", "Sprzedaż");
				}
			}
		}
	}
}
