/*
 * Asks the database function produkcja.uprawnienia, with mode 'Z' and the PRO00 panel id, whether
 * to go on, and only then calls PanelAdd.
 */
using QualaTro.Algor.M1.Produkcja;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01D : AlgorBase
    {

        public void A00()
        {

            TP = (object[])ReadFieldPanel("PRO00", "id");

            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text)", 0);
            SqlAddParameterT<string>("_id", (TP)[0]);
            SqlOpenQuery(0, null);
            S = (object[])ReadSelect(0);

            // A false first column stops here with result false, before poziom1_pro01 is set.
            if (!(S)[0])
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
                return;
            }

            poziom1_pro01 = true;

            PanelAdd();
            
        }

    }
}
