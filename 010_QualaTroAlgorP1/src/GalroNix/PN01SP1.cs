/*
 * Opens the PN01SP1 panel in A01, and on save (A09) rejects a record whose additional relief or
 * additional cost flag is set without the matching basic flag.
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using CSharpArgumentInfo = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo;
using CSharpArgumentInfoFlags = Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags;

using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
	// p1/galronix/pn01sp1
	// Kody ulg
	public class PN01SP1:AlgorBase
	{
		public void A01()
		{
			AnyUserPanel("PN01SP1");
		}

		public void A09()// Zapis
		{
      komunikat="";
      T=(object[])ReadField(new string[] {"pd_ulga1", "pd_ulga2", "pd_kuz1", "pd_kuz2"});
      if(T[1] && !T[0]) {
        komunikat="Przy uldze dodatkowej wymagane jest zaznaczenie ulgi podstawowej";
      }
      // If both checks fail, this message overwrites the first one, so only the cost rule is
      // reported.
      if(T[3] && !T[2]) {
        komunikat="Przy kosztach dodatkowych wymagane jest zaznaczenie kosztów podstawowych";
      }
      if(komunikat!="")
      {
        ShowM(komunikat, "Płace", 0,2);
        // A non-empty message blocks the save; otherwise result is left as it was.
        result=false;
      }
		}
	}
}
