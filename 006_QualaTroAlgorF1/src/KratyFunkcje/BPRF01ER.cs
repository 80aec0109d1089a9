/*
 * Asks the user to confirm generating an RWK document for the chosen month and year, then runs a
 * database function and shows its first returned value.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRF01ER: AlgorBase
	{
		public void A00()
		{
			base.r = this.ToInt(this.GetToolStripValue("PRF01E", "PRF01E_rok"));
			base.m = this.ToInt(this.GetToolStripValue("PRF01E", "PRF01E_mc"));
			base.y = this.ShowM("Czy wygenerować dokument RWK na  " + this.MiesiacRok(base.m, base.r), "Komunikat", 4, 1);
			// Any answer other than 6 ends the method without touching the database.
			if (base.y == 6)
			{
				this.SqlSetCommand("select kraty.create_velsavik_rwk( :r1::int2, :m1::int2 )", 0);
				this.SqlAddParameter("r1", base.r);
				this.SqlAddParameter("m1", base.m);
				this.SqlOpenQuery(0, null);
				base.KOM = (object[])this.ReadSelect(0);
				this.ShowM(KOM[0], "Komunikat", 0);
			}
		}
	}
}
