/*
 * Warns when the 'd_od' field is earlier than 'd_umowy', and fills an empty 'd_od' with 'd_umowy'.
 */
using QualaTro;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11U1_d_od : AlgorBase
	{
		public void A02()
		{
			this.DN = (object[])ReadField(new string[] { "d_umowy", "d_od" });
			if (!IsEmpty(this.DN[1]) && !IsEmpty(this.DN[0]))
			{
				if (this.DN[1] < this.DN[0])
				{
					ShowM("'Data od' jest wcześniejsza od 'Data umowy'",
					"Komunikat", 0, 3);
				}
			}
		}

		/// <summary>
		/// Uses DN as A02 filled it (DN[0] is d_umowy, DN[1] is d_od), so A02 must run first.
		/// </summary>
		public void A03()
		{
			if (IsEmpty(this.DN[1]))
			{
				this.SaveField("d_od", this.DN[0]);
			}
		}
	}
}
