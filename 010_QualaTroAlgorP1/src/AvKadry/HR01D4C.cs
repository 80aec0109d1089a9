/*
 * Checks the date range read from data_od and data_do, showing a message and clearing result when
 * the end precedes the start.
 */
namespace QualaTro.Algor.P1.AvKadry
{
	public class HR01D4C : AlgorBase
	{
		public void A09()
		{
			base.DN = (object[])base.ReadField(new string[] { "data_od", "data_do" });
			// If either date is empty, the comparison is skipped and the range passes.
			if (!IsEmpty(base.DN[1]) && !IsEmpty(base.DN[0]))
			{
				if (base.DN[1] < base.DN[0])
				{
					base.ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Komunikat", 0, 3);
					base.result = false;
					return;
				}
			}
		}
	}
}
