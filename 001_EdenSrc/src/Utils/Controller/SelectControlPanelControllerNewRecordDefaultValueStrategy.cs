/*
 * Fills the column with the first value returned by a query taken from DefFunPar after the form's
 * RegexReplace substitution. Every parameter collected for columns filled before this one is
 * attached, so the query can use their values. A null result is stored as DBNull; on failure an
 * error dialog appears and the column stays unchanged.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class SelectControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public SelectControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams):base(columnParams) {}
        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            string command = controlPanel.MyForm.RegexReplace(ColumnParams.DefFunPar);
            using (IDbCommand cmdSel = DbFactory.GetCommand(command))
            {
                dbPars.ForEach(x=> cmdSel.Parameters.Add(x));
                try
                {
                    nowy.SetValue(ColumnParams.MappingName, cmdSel.ExecuteScalar() ?? DBNull.Value);
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message + "\n" + e.StackTrace, "Błąd przy uzupełnieniu pola " + ColumnParams.MappingName + " w nowym rekordzie. Grid: " + controlPanel.Name, true);
                }
                finally
                {
                    // Detaches the shared parameters so the caller's list can be attached to later
                    // commands.
                    cmdSel.Parameters.Clear();
                }
            }
        }
    }
}
