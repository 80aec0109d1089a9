/*
 * Copies a value from the current row of the panel's master panel into the new row, and does
 * nothing when there is no master panel. DefFunPar names the master column. It may be followed by
 * ",size" to cut the text, or by "|names" to limit the copy to the listed master panels.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class MasterControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public MasterControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams) : base(columnParams) {}
        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            // strategia dla parametru Master
            if (controlPanel.SpecMasterPanel != null)
            {
                string[] masterParameterElements = ColumnParams.DefFunPar.Split('|');
                if (masterParameterElements.Length == 1)
                {
                    int commaIndex = ColumnParams.DefFunPar.IndexOf(',');
                    int masterColumnSize;
                    // With a numeric suffix the master value is turned into text and cut to that
                    // length, e.g. "kod,3" with "ABCDE" stores "ABC". A non-numeric suffix leaves
                    // the whole text, comma included, as the column name.
                    if (commaIndex > -1 && int.TryParse(ColumnParams.DefFunPar.Substring(commaIndex + 1), out masterColumnSize))
                    {
                        string masterParameterColumnToCopy = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(masterParameterElements[0].Substring(0, commaIndex)).ToString();
                        nowy.SetValue(ColumnParams.MappingName, masterParameterColumnToCopy.Length > masterColumnSize ? masterParameterColumnToCopy.Substring(0, masterColumnSize) : masterParameterColumnToCopy);
                    }
                    else
                    {
                        nowy.SetValue(ColumnParams.MappingName, controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(masterParameterElements[0]));
                    }
                }
                else
                {
                    // Names after '|' are comma-separated and compared exactly with the master
                    // panel's name; anything after a second '|' is ignored.
                    string[] masterName = masterParameterElements[1].Split(',');
                    foreach (string name in masterName)
                    {
                        if (controlPanel.SpecMasterPanel.Name == name)
                        {
                            nowy.SetValue(ColumnParams.MappingName, controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(masterParameterElements[0]));
                        }
                    }
                }
            }
        }
    }
}
