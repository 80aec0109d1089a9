/*
 * Sets a panel's editing state after related algorithms run: A01 refreshes the grid, runs
 * PRR02SPEC, RYSKRATY and A63, then reads the master status. A status of 1 limits the panel to the
 * columns listed in its stored display text. Any other status restores the saved Enabled and
 * Readonly settings.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01SPEC : AlgorBase
    {
        private bool b_Oferty;

        public void A00()
        {
            b_Oferty = true;
        }

        public void A01()
        {
            GridRefresh("PRR01SPEC");

            RunAlgor("PRR02SPEC", 1);
            RunAlgor("RYSKRATY", 0);
            A63();

            OF = ReadFieldMaster2("status");
            panel = PanelName();

            if (OF[0] == 1)
            {
                SqlSetCommand(" SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = :_panel ");
                SqlAddParameterT<string>("_panel", panel);
                SqlOpenQuery();
                TBloka = ReadSelect();
                // Removes "$" signs before the text is split on commas.
                TBloka[0] = Replace(TBloka[0], "$", "");

                TColumn = SplitToTabl(TBloka[0], ",");
                // Panel-wide settings come first, so the TColumn calls that follow override them.
                ReadOnlyColumnPanel(panel, true, "");
                ReadOnlyColumnPanel(panel, false, "TColumn");
                EnableColumnPanel(panel, false, "");
                EnableColumnPanel(panel, true, "TColumn");
            }
            else
            {
                RestoreParameterA(panel, "", "Enabled");
                RestoreParameterA(panel, "", "Readonly");
            }
        }

        public void A03()
        {
            RunAlgor("PRR02SPEC", 3);
            RunAlgor("RYSKRATY", 0);
        }
    }
}
