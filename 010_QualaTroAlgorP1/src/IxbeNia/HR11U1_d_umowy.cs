/*
 * Copies the d_umowy value into d_od, but only when d_od is still empty.
 */
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11U1_d_umowy:AlgorBase
	{
		public void A03()
		{
			DN=ReadField("d_umowy","d_od");
			if(IsEmpty(DN[1]))
			SaveField("d_od",DN[0]);
		}
	}
}
