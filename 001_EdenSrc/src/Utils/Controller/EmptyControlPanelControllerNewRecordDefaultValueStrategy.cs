/*
 * Leaves the column of the new row unchanged; the base Execute still adds its current value as a
 * parameter and saves it in the form's view.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class EmptyControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public EmptyControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams):base(columnParams) 
        {
        }

        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars) {}
    }
}
