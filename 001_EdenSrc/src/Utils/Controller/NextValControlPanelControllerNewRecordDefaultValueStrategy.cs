/*
 * Fills the column with the next value of the database sequence named by DefFunPar, through a
 * SELECT nextval query. If the query fails, an error dialog names the column and grid, the column
 * stays unchanged and Execute carries on.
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
    public class NextValControlPanelControllerNewRecordDefaultValueStrategy: ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public NextValControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams) : base(columnParams) { }
        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            // Quotes are doubled to keep the name inside the literal, e.g. seq becomes SELECT
            // nextval('seq'). A null DefFunPar gives an empty name.
            using (IDbCommand cmdSel = DbFactory.GetCommand("SELECT nextval('" + (ColumnParams.DefFunPar ?? String.Empty).Replace("'", "''") + "')"))
            {
                try
                {
                    nowy.SetValue(ColumnParams.MappingName, cmdSel.ExecuteScalar());
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message + "\n" + e.StackTrace, "Błąd przy uzupełnieniu pola " + ColumnParams.MappingName + " w nowym rekordzie. Grid: " + controlPanel.Name, true);
                }
                finally
                {
                    cmdSel.Parameters.Clear();
                }
            }
        }
    }
}
