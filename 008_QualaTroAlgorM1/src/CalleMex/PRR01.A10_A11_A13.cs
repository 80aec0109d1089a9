/*
 * Handles PRR01 actions: refreshing the contact grid, refusing offer deletion with a message, and
 * refreshing the main grid when the panel flag is clear.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01 : AlgorBase
    {

        public void A10()
        {
            GridRefresh("PRR01_KONTAKT");
        }


        public void A11()
        {
            this.ShowM("Nie można kasować ofert. Można anulować. Patrz Funkcje.","Oferty",0,2);
            // The refusal is recorded by setting result to false after the message.
            result = false;
        }


        public void A13()
        {
            if ((dynamic)open_panel_prr01 == false && Combo == "CBPRR01")
            {
                GridRefresh("PRR01");
            }
            // Clearing the flag after the check means a refresh skipped while the panel was open
            // happens on the next call.
            open_panel_prr01 = false;
        }

    }
}
