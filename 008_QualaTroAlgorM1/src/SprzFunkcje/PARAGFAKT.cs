using System.Linq;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.SprzFunkcje
{
    /// <summary>
    /// Tworzenie faktury sprzedaży z paragonu
    /// </summary>
    public class PARAGFAKT : AlgorBase
    {
        /// <summary>
        /// Procedura algorytmu A00
        /// </summary>
        public void A00()
        {
            // T holds, in order: receipt id [0], customer id [1], receipt number [2] and the
            // invoice number already created from it [3]; the checks below rely on these
            // positions.
            T = ReadField("id", "id_kontr_perso", "nr_paragonu", "numer_new");
            // --- podpowiedź danych na podstawowych zakładkach
            rejestr = GetToolStripValue("SR01", "SR01_id_mg_rejestry");

            // --- poproszenie o wybranie rejestru sprzedaży
            if (rejestr == null) rejestr = "";
            rejestr = MyInputBox("ComboBox", "Wprowadź rejestr sprzedaży", rejestr, " select id as v, rejestr||' - '||coalesce(nazwa,'') as k from mg_rejestry order by k ");
            // Closing the selection box returns "Cancel", so both that and an empty choice stop
            // before any receipt check.
            if (rejestr == "Cancel" || IsEmpty(rejestr)) return;

            // --- do paragonu z utworzoną już fakturą nie tworzyć kolejnej
            if (!IsEmpty(T[3])) { ShowM("Z wybranego paragonu była już utworzona faktura " + T[3], "Faktury sprzedaży", 0, 2); return; }
            // --- nie był wybrany paragon
            if (IsEmpty(T[0])) return;
            // --- nie uzupełniony kontrahent
            if (IsEmpty(T[1])) { ShowM("Uzupełnij najpierw pole kontrahent", "Faktury sprzedaży"); return; }
            // --- potwierdzenie utworzenia faktury
            k = ShowM("Czy utworzyć fakturę do paragonu nr " + ToString(T[2]), "Sprzedaż", 4, 1);
            // 6 is the Yes answer of the Yes/No confirmation; any other answer creates nothing.
            if (k == 6)
            {
                // Parameters are bound by name, so the order of the Add calls below does not
                // matter.
                SqlSetCommand(" SELECT mg.paragon_faktura(:id::bigint,:r::smallint,:m::smallint,:k::smallint,:rej::bigint,:idkontr::bigint)", 0);
                // Year, month and books decide the period the new invoice is booked in.
                SqlAddParameterT<short>("r", rok);
                SqlAddParameterT<short>("m", mc);
                SqlAddParameterT<short>("k", ksiegi);
                SqlAddParameterT<long>("rej", rejestr);
                SqlAddParameterT<long>("id",  T[0]);
                SqlAddParameterT<long>("idkontr", T[1]);
                SqlOpenQuery(0, null);
                TC = ReadSelect(0);
                // An empty first column from the routine means no message, and the views are not
                // refreshed.
                if (TC[0] != "") { ShowM(TC[0], "Komunikat", 0, 2); GridRefresh("SR01PARAGON", T[0]); GridRefresh("SR01"); }; // odświeżenie widoków
            }
        }
    }
}
