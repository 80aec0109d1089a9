/*
 * Checks the record in field "id" with kraty.of_valid and reads its "status" and first selected
 * value. When status is 1, the current panel's comma-separated display column list locks those
 * columns. Otherwise the panel's Readonly and Enabled settings are restored.
 */
namespace QualaTro.Algor.M1.CalleMex {
    public partial class PRR01 : AlgorBase {
    public void A06() {
		T = ReadField("id");

		SqlSetCommand (" SELECT kraty.of_valid(:_id::bigint) ");
	    SqlAddParameter ("_id", T [0]);

	    SqlOpenQuery();

	    TL = ReadSelect();

	    OF = ReadField ("status");

        panel = PanelName (); 

		if (OF [0] == 1) {
	        SqlSetCommand (" SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola=:_panel ");
	        SqlAddParameterT<string> ("_panel", panel);

	        SqlOpenQuery();
            TBloka = ReadSelect ();

            if ( IsSelect ) {
                // Removes "$" from the list before splitting it on commas.
                TBloka [0] = Replace (TBloka [0], "$", "");

                TColumn = SplitToTabl (TBloka [0], ",");

                ReadOnlyColumnPanel (panel, true, "TColumn");

                EnableColumnPanel  (panel, false, "TColumn");
            }
        } else {
		    RestoreParameterA (panel, "", "Readonly");
		    RestoreParameterA (panel, "", "Enabled");
        }

		// A message is shown only when the check returned non-empty text.
		if (TL [0] != "")
			ShowM (TL [0], "Kraty", 0, 2);

        }

    }
}
