/*
 * After the user answers 6, clears nrkontr and both counters, turns validation off and saving on,
 * then runs PIT8CXML9 to write the PIT8C declarations to XML.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.Pit8c2009xml
{
	/// <summary>
	/// Klasa: SAVEPIT8C
	/// Opis: SAVE PIT8C
	/// </summary>
	public class SAVEPIT8C : AlgorBase
	{
		public void A00()
		{
			this.il=RecCount();
			if ((bool)((this.il>0)))
			{
				this.k=this.ShowM("Czy chcesz zapisać deklaracje PIT 8C w dokumencie XML ?","XML",4,1);
				if ((bool)((this.k!=6)))
				{
					return;
				}
				;
				this.nrkontr="";
				this.lp=0;
				this.lp_p=0;
				this.waliduj=false;
				this.save=true;
				this.RunAlgor("PIT8CXML9",0);
				this.ShowM("Zapisanie deklaracji jest zakończone.","",0,0);
			}
			;
		}
	}
}
