/*
 * Each of A00, A01 and A02 runs the same steps: it reads the declaration name and version from the
 * E_DEKLARACJE panel and the declaration type from a view.
 */
namespace QualaTro.Algor.P1.EDeklaracje {
	public class B_E_DEKLARACJE_EMAIL : AlgorBase {
		public void A00() {
			TN = ReadFieldPanel("E_DEKLARACJE", "nazwa", "wersja");
			typ = "";
			TYP0 = ReadView(":typ_deklaracji");
			typ = ToString(TYP0[0]);
			// TN[1] is the second requested field, "wersja".
			wersja = TN[1];
		}
		public void A01() {
			TN = ReadFieldPanel("E_DEKLARACJE", "nazwa", "wersja");
			typ = "";
			TYP0 = ReadView(":typ_deklaracji");
			typ = ToString(TYP0[0]);
			wersja = TN[1];
		}
		public void A02() {
			TN = ReadFieldPanel("E_DEKLARACJE", "nazwa", "wersja");
			typ = "";
			TYP0 = ReadView(":typ_deklaracji");
			typ = ToString(TYP0[0]);
			wersja = TN[1];
		}
	}
}
