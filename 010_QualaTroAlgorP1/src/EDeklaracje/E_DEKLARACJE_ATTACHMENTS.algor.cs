/*
 * Refuses to add, edit or delete attachments once the parent declaration's xml_save flag is set,
 * and sets the declaration combo selection on the grid. A04, A06 and A11 each read that flag from
 * the E_DEKLARACJE panel and, when it is set, show a message and set result to false. A20 and A33
 * make the same combo call.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_ATTACHMENTS : AlgorBase
    {     
        public void A04()
        {
            this.T = ReadFieldPanel(new String[] { "E_DEKLARACJE", "xml_save" });
            
            // Only T[0] is checked, which matches the one field name passed in the request.
            if (this.T[0])
            {
                ShowM("Do deklaracji zapisanej do xml nie można dodawać załączników", "Komunikat");
                // Setting result to false reports refusal to the caller. The Polish message says
                // attachments cannot be added to a declaration saved to xml.
                this.result = false;
                return;
            }
        }
        public void A06()
        {
            this.T = ReadFieldPanel(new String[] { "E_DEKLARACJE", "xml_save" });

            if (this.T[0])
            {
                ShowM("Dla deklaracji zapisanej do xml nie można poprawiać załączników", "Komunikat");
                this.result = false;
                return;
            }
        }
        public void A11()
        {
            this.T = ReadFieldPanel(new String[] { "E_DEKLARACJE", "xml_save" });

            if (this.T[0])
            {
                ShowM("Dla deklaracji zapisanej do xml nie można kasować załączników", "Komunikat");
                this.result = false;
                return;
            }
        }
        /// <summary>
        /// combo deklaracje domyslnie confirmed
        /// </summary>
        public void A20()
        {
            GridSetComboSelect("id_e_deklaracje_conf");
            
        }
        public void A33()
        {
            // This uses the same combo field as A20, so both entry points set the selection the
            // same way.
            GridSetComboSelect("id_e_deklaracje_conf");
        } 
    }
}
