/*
 * Checks that the date read from d_skr_norma falls between the dates in d_od and d_do, showing a
 * message and setting result to false for each bound it breaks.
 */
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR01D3C_d_skr_norma : AlgorBase
	{
		public void A02()
		{
			// Indexes follow the requested order: 0 is d_od, 1 is d_skr_norma, 2 is d_do.
			this.GR = (object[])ReadField(new[]{"d_od","d_skr_norma","d_do","skr_norma"});
		    // The check is skipped when either date is empty.
		    if (!IsEmpty(this.GR[1]) && !IsEmpty(this.GR[0]))
		    {
		        if (this.GR[1] < this.GR[0])
		        {
		            ShowM("Data obowiązywania skróconej normy od nie może być wcześniejsza od daty od", "Komunikat", 0, 3);
		            this.result = false;
		        }
		    }
		    // This runs even if the first check failed, so both messages can appear.
		    if (!IsEmpty(this.GR[1]) && !IsEmpty(this.GR[2]))
		    {
		        if (this.GR[1] > this.GR[2])
		        {
		            ShowM("Data obowiązywania skróconej normy od nie może być późniejsza od daty do", "Komunikat", 0, 3);
		            this.result = false;
		        }
		    }
		}
	}
}
