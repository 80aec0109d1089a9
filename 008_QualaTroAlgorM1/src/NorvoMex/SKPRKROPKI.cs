/*
 * SKPRKROPKI hides buttons BKPRZEROP and BKPRZEROU under master panel SR01POZ and refreshes its
 * counters on A01. SODBKROPKI takes the master's id_kontr_perso and reads id_kontr from
 * kontr_perso. A04 rejects the action when there is none, and A09 saves it into this record.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    public class SKPRKROPKI : AlgorBase
    {
        #region action A00
        public void A00()
        {
            // The buttons are hidden only for master panel SR01POZ; on any other panel they stay
            // as they are.
            pn = MasterPanelName();
            if (pn == "SR01POZ")
            {
                HideButton("BKPRZEROP", true);
                HideButton("BKPRZEROU", true);
            }
        }
        #endregion
        #region action A01
        public void A01()
        {
            RefreshCounters("SKPRKROPKI");
        }
        #endregion
        #region action A27
        public void A27()
        {
        }
        #endregion
    }

    public class SODBKROPKI : AlgorBase
    {
        /// <summary>
        /// A04 and A09 each refill this before reading its first column.
        /// </summary>
        private dynamic TKON;

        #region action A01
        public void A01()
        {
            GridFirstRec();
        }
        #endregion
        #region action A04
        public void A04()
        {
            TID = ReadFieldMaster("id_kontr_perso");
            SqlSetCommand(" SELECT id_kontr FROM kontr_perso WHERE id=:id_kontr_perso");
            SqlAddParameterT<long>("id_kontr_perso", TID[0]);
            SqlOpenQuery();
            TKON = ReadSelect();
            // There are two rejection paths, no matching row or an empty id_kontr, and both show
            // the same message and set result to false.
            if (IsSelect)
            {
                if (IsEmpty(TKON[0]))
                {
                    ShowM("Rekordy można dodawać tylko dla kontrahentów", "Komunikat", 0, 2);
                    result = false; // Czyszczenie
                    return;
                }
            }
            else
            {
                ShowM("Rekordy można dodawać tylko dla kontrahentów", "Komunikat", 0, 2);
                result = false; // Czyszczenie
            }
        }
        #endregion
        #region action A09
        public void A09()
        {
            TID = ReadFieldMaster("id_kontr_perso");
            // With no id_kontr_perso on the master, the lookup is skipped and id_kontr is not
            // saved.
            a = !IsEmpty(TID[0]);
            if (a)
            {
                SqlSetCommand(" SELECT id_kontr FROM kontr_perso WHERE id=:id_kontr_perso");
                SqlAddParameterT<long>("id_kontr_perso", TID[0]);
                SqlOpenQuery();
                TKON = ReadSelect();
                SaveField("id_kontr", TKON[0]);
            }
		}
		#endregion
	}
}
