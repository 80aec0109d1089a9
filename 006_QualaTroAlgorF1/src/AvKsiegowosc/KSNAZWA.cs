/*
 * Calls PanelPrzepiszPole for three fields, using the same name as both arguments.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KSNAZWA : AlgorBase
    {
        public void A19()
        {
            PanelPrzepiszPole("nazwa", "nazwa");
            PanelPrzepiszPole("id_mg_jmiar", "id_mg_jmiar");
            PanelPrzepiszPole("id_sl_vat", "id_sl_vat");
        }
    }
}
