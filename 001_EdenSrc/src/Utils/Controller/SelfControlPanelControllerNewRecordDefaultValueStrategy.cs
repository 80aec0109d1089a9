/*
 * Uses the text of DefFunPar itself as the default, typed by the column's control class. CheckBox
 * parses it to bool, e.g. "True", Currency parses it to decimal in the current culture, and
 * anything else is stored as the string. Text that does not parse throws, and SetValue is called
 * directly, so there is no DBNull or integer conversion.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class SelfControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public SelfControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams):base(columnParams) 
        {
        }

        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel , List<IDbDataParameter> dbPars)
        {
            switch (ColumnParams.ClassName)
            {
                case "CheckBox":
                    nowy.SetValue(ColumnParams.MappingName, Boolean.Parse(ColumnParams.DefFunPar));
                    break;

                case "Currency":
                    nowy.SetValue(ColumnParams.MappingName, decimal.Parse(ColumnParams.DefFunPar));
                    break;

                default:
                    nowy.SetValue(ColumnParams.MappingName, ColumnParams.DefFunPar);
                    break;
            }
        }
    }
}
