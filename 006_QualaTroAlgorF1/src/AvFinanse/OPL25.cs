/*
 * Event handlers for a note form that check and fill records from two combo boxes. The period
 * combo's text gives the year (first four characters) and month (two characters from index 5), so
 * "2024.03" yields 2024 and 3. Guards show a message and set result to false to refuse adding,
 * editing or deleting; other handlers save period, kind and a composed number, or refresh grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse {
    // Algorytmy do archiwum noty
    public class OPL25 : QualaTro.Algor.AlgorBase {
        public void A00()
		{
		}

        /// <summary>
        /// The archived-month test returns early, so only one message shows; a kind of "." means
        /// none was chosen.
        /// </summary>
        public void A04() {
            rodz = ReadCombo("CBRODZODS");
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            TN = RMArchiw("O1", r_kal, m_kal); // zwraca będzie true jeśli jest to miesiąc archiwalny
            if (TN) {
                ShowM("W miesiącu archiwalnym nie można dodawać noty", "Komunikat", 0, 2);
                result = false;
                return;
            }
            if (rodz == ".") {
                ShowM("Przed dodaniem rekordu wybierz rodzaj odsetek", "Komunikat", 0, 2);
                result = false;
            }
        }

        /// <summary>
        /// Editing is refused when the first value read is non-zero.
        /// </summary>
        public void A06() {
            Tr = (object[])ReadField2("id_ks_velsavik");
            if (Tr[0] != 0) {
                ShowM("Nie można poprawiać pozycji zadekretowanych.", "Finanse", 0, 2);
                result = false;
            }
        }

        /// <summary>
        /// Stores the combos' current period and kind in the record.
        /// </summary>
        public void A05() {
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            rodz_faktur = ReadCombo("CBRODZODS");
            SaveField("rok_kal", r_kal);
            SaveField("mc_kal", m_kal);
            SaveField("rodz_odsetek", rodz_faktur);
        }

        public void A09() {
            RF = (object[])ReadField("numer_lp", "zlew");
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));

            ReadView(":idfirm");

            rodz_faktur = ReadCombo("CBRODZODS");
            dynamic[] FV = ReadView(":idoddz");
            dynamic N = (FV[0] + "O" + rodz_faktur);
            // Joins the view's first value, "O", the kind and RF[1], then RF[0], month and year
            // separated by slashes.
            numer = N + RF[1] + "/" + ToString(RF[0]) + "/" + ToString(m_kal) + "/" + ToString(r_kal);
            SaveField("numer", numer);
        }

        /// <summary>
        /// Deletion is refused when the first value read is not empty.
        /// </summary>
        public void A11() {
            T = (object[])ReadField("id_ks_velsavik");
            if (!IsEmpty(T[0])) {
                ShowM("Nie można kasować pozycji zadekretowanych.", "Opłaty", 0, 2);
                result = false;
            }
        }

        public void A12() {
            GridRefreshForm("Opłaty", "OPL20");
        }

        public void A13() {
            GridRefresh("OPL25");
        }

    }
}
