/*
 * Prepares a new row as a copy of the record at a given position. The default strategy configured
 * for the panel's "id" column runs first, then the data controller copies the source row's values
 * into it.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class CopyRecordControlPanelControllerNewRecordDefaultValueStrategy
    {
        private readonly ControlPanelDataController controlPanelDataController;

        public CopyRecordControlPanelControllerNewRecordDefaultValueStrategy(ControlPanelDataController controlPanelDataController)
        {
            this.controlPanelDataController = controlPanelDataController;
        }

        public static CopyRecordControlPanelControllerNewRecordDefaultValueStrategy Create(ControlPanelDataController controlPanelDataController)
        {
            return new CopyRecordControlPanelControllerNewRecordDefaultValueStrategy(controlPanelDataController);
        }

        public void Execute(IGridDataSourceRow nowy, int sourceRecordPosition, MyControlPanel panel)
        {
            List<IDbDataParameter> dbParameters = new List<IDbDataParameter>();

            // Only the id column is given its default. The parameter list is local and dropped
            // afterwards, though Execute still saves the id in the form's view.
            ControlPanelControllerNewRecordDefaultValueStrategyFactory.Create(panel.PanelParams.Columns["id"]).Execute(nowy, panel, dbParameters);

            controlPanelDataController.CopyRowValues(sourceRecordPosition, nowy);
        }
    }
}
