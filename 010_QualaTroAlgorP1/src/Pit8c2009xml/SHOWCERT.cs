/*
 * Opens the certificate window only when the confirmation answer is 6; any other answer returns at
 * once.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.Pit8c2009xml
{
	/// <summary>
	/// Klasa: SHOWCERT
	/// Opis: SHOWCERT
	/// </summary>
	public class SHOWCERT : AlgorBase
	{
		public void A00()
		{
			this.k=this.ShowM("Czy chcesz zobaczyć okienko z certyfikatami ?","XML",4,1);
			if ((bool)((this.k!=6)))
			{
				return;
			}
			;
			this.ShowCerts();
		}
	}
}
