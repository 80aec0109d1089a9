using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Press calculator of the gratings (kraty) orders and offers: pressed gratings (KW, SW),
    /// welded gratings, and the OBLKM calculation of an order. Its rules are nowhere in the code
    /// (the scripts only call it between kraty.walidacja and kraty.walidacja_wynik), so this
    /// stand-in computes nothing: each call tells the user that the press calculation is not
    /// available, and the scripts go on with the database's own validation and pricing.
    /// </summary>
    public class Kalkulator_Prasy
    {
        private readonly MyControlPanel controlPanel;
        private readonly bool oferta;

        public Kalkulator_Prasy(MyControlPanel controlPanel, bool oferta)
        {
            this.controlPanel = controlPanel;
            this.oferta = oferta;
        }

        public void ObliczKrateMate(MyControlPanel controlPanel, bool oferta)
        {
            NotAvailable("kraty prasowanej");
        }

        public void ObliczZgrzewane(MyControlPanel controlPanel, bool oferta)
        {
            NotAvailable("kraty zgrzewanej");
        }

        public void Kalkulacja_OBLKM(long idKrZlec, MyControlPanel controlPanel, bool oferta)
        {
            NotAvailable((oferta ? "oferty " : "zlecenia ") + idKrZlec);
        }

        private static void NotAvailable(string what)
        {
            Messages.ShowMessage("Kalkulacja prasy dla " + what + " nie jest dostępna w tej wersji programu.", "Kraty");
        }
    }
}
