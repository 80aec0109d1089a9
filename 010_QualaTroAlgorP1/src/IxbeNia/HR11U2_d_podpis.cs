/*
 * Copies the d_podpis value into d_angazu, but only when d_angazu is still empty.
 */
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11U2_d_podpis:AlgorBase
	{
		public void A03()
		{
			DN=ReadField("d_podpis","d_angazu");
			if(IsEmpty(DN[1]))
			SaveField("d_angazu",DN[0]);
		}
	}
}
