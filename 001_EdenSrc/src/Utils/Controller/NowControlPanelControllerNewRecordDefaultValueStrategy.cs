/*
 * Sets the column to today's date as text in the current culture's short date pattern, without the
 * time of day, rather than as a DateTime value.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class NowControlPanelControllerNewRecordDefaultValueStrategy :ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public NowControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams) : base(columnParams)
        {
        }

        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            nowy.SetValue(ColumnParams.MappingName, DateTime.Now.ToShortDateString());
        }
    }
}
