/*
 * Fills the column of a new row with the control panel's combo value named by DefFunPar.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class ComboValControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public ComboValControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams) : base(columnParams)
        {
        }

        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            object comboVal = controlPanel.GetComboValue(ColumnParams.DefFunPar);

            // Goes through the base SetValue, so a null combo value becomes DBNull and bigint or
            // smallint columns get the value's text parsed.
            SetValue(nowy, comboVal);
        }
    }
}
