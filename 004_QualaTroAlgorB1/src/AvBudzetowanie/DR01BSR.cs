/*
 * Grid handlers behave differently depending on which master panel hosts the grid. Under DR01C,
 * DR01F and DR01P they set result to false on entry, delete and cell update, and entry also does
 * this for DS06. Saving a row recomputes wartosc. Each handler that compares name_master first
 * reloads it from MasterPanelName.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01BSR : AlgorBase
    {
        private dynamic name_master;

        #region OnGridIni
        public void A01()
        {
            name_master = MasterPanelName();
            // The column is shown first, then hidden again together with the BDR01BSRM button for
            // every master other than DR01F.
            HideColumn("meldunek", false);
            if (name_master != "DR01F")
            {
                HideButton("BDR01BSRM", true);
                HideColumn("meldunek", true);
            }
        }
        #endregion

        #region OnGridEnter
        public void A04()
        {
            name_master = MasterPanelName();
            if ((name_master == "DR01C") || (name_master == "DR01F") || (name_master == "DR01P") || (name_master == "DS06"))
            {
                result = false;
                return;
            }
        }
        #endregion

        #region OnBeforeGridDelete
        public void A06()
        {
            RunAlgor("BLOKOBIEKT", 1);
            name_master = MasterPanelName();
            if ((name_master == "DR01C") || (name_master == "DR01F") || (name_master == "DR01P")) result = false;
        }
        #endregion

        #region OnGridSaveRow
        public void A09()
        {
            RunAlgor("BLOKOBIEKT", 1);
            T = (object[])ReadField2(new string[] { "cena", "ilosc" });
            // wartosc is cena times ilosc rounded to two decimals, so cena 2.5 and ilosc 3 store
            // 7.5.
            SaveField("wartosc", Round(T[0] * T[1], 2));
        }
        #endregion

        #region OnBeforeGridCellUpdate
        public void A11()
        {
            RunAlgor("BLOKOBIEKT", 1);
            name_master = MasterPanelName();
            if ((name_master == "DR01C") || (name_master == "DR01F") || (name_master == "DR01P")) result = false;
        }
        #endregion


        public void A32()
        {
            GridRefresh("DR01BSR");
            TMIHide = (object[])ReadView("rodz_r");
            // A null first value from rodz_r counts as false, so rodzaj stays visible.
            HideColumn("rodzaj", Coalesce(TMIHide[0], false));
            GridSetComboSelectPanel("DR01BSR", "rodzaj");
        }


    }
}
