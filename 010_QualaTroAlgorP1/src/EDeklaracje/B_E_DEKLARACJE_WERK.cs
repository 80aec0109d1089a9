/*
 * A00 gathers the declaration type and version, passes them to the jpk.weryfikacja database
 * function, and shows a returned value in a message box.
 */
namespace QualaTro.Algor.P1.EDeklaracje {
	public class B_E_DEKLARACJE_WERK : AlgorBase {
		public void A00() {
			TN = ReadFieldPanel("E_DEKLARACJE", "nazwa", "wersja");
			typ = "";
			TYP0 = ReadView(":typ_deklaracji");
			typ = ToString(TYP0[0]);

			wersja = TN[1];
			SqlSetCommand(" select jpk.weryfikacja( ':typ_deklaracji',':rodzaj_deklaracji', :wersja, :rokKal :: int,:mcKal :: int) ");

			// The type comes from the view's first value, and the version from the panel's second
			// field.
			SqlAddParameterT<string>("typ_deklaracji", typ);
			SqlAddParameterT<string>("wersja", wersja);

			SqlOpenQuery();

			KOM = ReadSelect();


			// The first value returned by ReadSelect goes into the message call.
			ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, KOM[0], 0, 0, 0);
		}
	}
}
