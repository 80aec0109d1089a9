/*
 * Hides buttons BAE51D and BAE51E outside Telbetix sessions; A29 calls a database function and,
 * when its first returned value is not empty, shows it and sets result to false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AE51 : AlgorBase
	{
		public void A00()
		{
			// Only Telbetix sessions keep these two buttons.
			if (!this.IsTelbetix)
			{
				this.HideButton("BAE51D", true);
				this.HideButton("BAE51E", true);
			}
		}

		public void A29()
		{
			this.SqlSetCommand(" select iksys.aktualizacje_dblink_add()");
			this.SqlOpenQuery(0);
			this.KOM = ((object[]) (this.ReadSelect(0)));
			if ((!this.IsEmpty(this.KOM[0])))
			{	
				this.result = false;
				this.ShowM(this.KOM[0], "Komunikat", 0, 2);
			}
		}
	}
}
