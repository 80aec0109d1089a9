/*
 * Flags a next-training date earlier than the training date by showing a message and setting
 * result false.
 */
using System;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR01D3A_d_nastepnego : AlgorBase
	{
		public void A02()
		{
			base.DN = (object[])base.ReadField(new String[]
			{
				"d_szkolenia",
				"d_nastepnego"
			});
			// A missing date leaves result unchanged.
			if (IsEmpty(this.DN[1]) || IsEmpty(this.DN[0]))
			{
				return;
			}
			if (this.DN[1] < this.DN[0])
			{
				base.ShowM("'Data następnego szkolenia' nie może być wcześniejsza niż 'Data szkolenia'", "Komunikat", 0, 3);
				base.result = false;
			}
		}
	}
}
