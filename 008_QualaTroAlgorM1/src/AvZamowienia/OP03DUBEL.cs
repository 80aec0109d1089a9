/*
 * Finds a target id from panel OR01 and passes it as text to the database function
 * zam.zam_wlasne_pozycje_do_dubla.
 */
using System.Windows.Forms;

using System.Data.SqlClient;//Polaczenie z baza

namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OP03DUBEL : AlgorBase
    {
        public void A01()
        {
            this.T = ReadFieldPanel("OR01", "id");
            this.st = GridSelRow("OR01");
            // When no grid row is selected, it falls back to the first id read from the panel.
            if (IsEmpty(this.st)) {
                st = this.T[0];
            }
            // :st is bound on the next line, before the command opens.
            this.SqlSetCommand(" SELECT zam.zam_wlasne_pozycje_do_dubla(:st::text) ", 0);
            this.SqlAddParameterT<string>("st", this.st);
            this.SqlOpenDml();
        }
    }
}
