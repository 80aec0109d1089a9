/*
 * Form hooks that check and fill a record from two combo boxes on this form. When a record is
 * added, A04 parses the calendar year and month from one combo and refuses the add if RMArchiw
 * reports true for that month or if no interest type is chosen. On save, A05 parses the same two
 * values again and writes them, with the interest type, into the record fields.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
    public partial class FR04 : AlgorBase
    {
        //------------------------------------------------------------------------------
        // A00  - realizowana po wywołaniu EBR
        //------------------------------------------------------------------------------
        public void A00()
        {

        }
        //------------------------------------------------------------------------------
        // A04  - realizowana podczas dodawania nowego rekordu
        //------------------------------------------------------------------------------
        public void A04()
        {
            rodz = ReadCombo("CBRODZODS");
            // Year is the first four characters and month the two after one skipped separator, so
            // a value like 2023-05 gives 2023 and 5.
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            TN = RMArchiw("F1", r_kal, m_kal);
            // The add is refused here and the method returns, so only this message is shown and
            // the interest type check is skipped.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można dodawać noty", "Komunikat");
                result = false;
                return;
            }
            // A "." entry means no interest type has been chosen yet.
            if (rodz == ".")
            {
                ShowM("Przed dodaniem rekordu wybierz rodzaj odsetek", "Komunikat");
                result = false;
            }
        }
        //------------------------------------------------------------------------------
        // A06  - realizowana podczas anulowania edycji
        //------------------------------------------------------------------------------
        public void A06()
        {

        }
        //------------------------------------------------------------------------------
        // A05  - realizowana podczas zapisu edytowanego i nowododanego rekordu
        //------------------------------------------------------------------------------
        public void A05()
        {
            // The combos are parsed again rather than reused from A04, so the saved period and
            // type are whatever is selected at save time.
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            rodz_faktur=ReadCombo("CBRODZODS");
            SaveField("rok_kal", r_kal);
            SaveField("mc_kal", m_kal);
            SaveField("rodz_faktur",rodz_faktur);
        }

    }
}
