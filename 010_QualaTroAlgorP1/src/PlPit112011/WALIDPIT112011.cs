/*
 * Asks whether to validate PIT-11 declarations when RecCount reports records, then collects a
 * PESEL filter and a declaration number through two input boxes, and ends with a cancellation
 * message.
 */
namespace QualaTro.Algor.P1.PlPit112011
{
	using QualaTro.Algor;
	
    /// <summary>
    ///  Walidacja Pit-11
    /// </summary>
	public class WALIDPIT112011 : AlgorBase
    {
		public void A00()
        {
			il = RecCount();
			// With zero or fewer records, nothing is asked or shown.
			if ( il > 0  )
            {
            k = ShowM("Czy chcesz testować - walidować deklaracje PIT-11 ?",
                    "Płace",
                    4, 1);
			// Any answer other than 6 ends the method before either prompt.
			if (k != 6)
            {
			return;
            };
			pesel = "";
			pesel = MyInputBox( "TextBox", "Wprowadź nr pesel \n^11111111111|^22222222222|^33333333333 lub puste ",
            pesel,"");
			// Either prompt returning the literal Cancel exits without the final message.
			if (pesel == "Cancel")
            {
                return;
            };
            korekta = "";
            korekta = MyInputBox("TextBox", "Wprowadź numer deklaracji \n(0-zwykła, 1-korekta) lub puste ",
            korekta,"");
			if (korekta == "Cancel")
            {
                return;
            };
			// An empty entry defaults to "0", so pressing OK on a blank box gives korekta "0".
			if (korekta == "")
            {
                korekta = "0";
            };
            // Reached only when both prompts completed without Cancel.
            ShowM("Zapisanie deklaracji anulowano.", "Płace", 0, 2);
            return;
            };
        }
    }
}
