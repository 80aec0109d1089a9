/*
 * Base of the strategies that give one column of a new grid row its default value. Execute lets
 * the subclass fill the row, then reads the column back. It appends that value to dbPars as a
 * parameter named after the column, so a strategy run later with the same list can use it. It also
 * saves the value in the form's view under ':' + panel name + '.' + column name.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public abstract class ControlPanelControllerNewRecordDefaultValueStrategy
    {
        protected ColumnParams ColumnParams { get; }

        protected ControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams)
        {
            ColumnParams = columnParams;
        }

        public void Execute(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            SetDefaultValue(nowy, controlPanel, dbPars);
            IDbDataParameter dataParameter = DbFactory.GetDataParameter(ColumnParams.MappingName, nowy.GetValue(ColumnParams.MappingName));
            dbPars.Add(dataParameter);
            controlPanel.MyForm.SaveView(":" + controlPanel.Name + "." + ColumnParams.MappingName, nowy.GetValue(ColumnParams.MappingName));
        }

        protected abstract void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars);

        /// <summary>
        /// Null becomes DBNull. For bigint and smallint columns the value's text is parsed, e.g.
        /// "42" is stored as long 42, and text that is not a number in range throws. Other types
        /// are stored unchanged.
        /// </summary>
        protected void SetValue(IGridDataSourceRow nowy, object value)
        {
            if (value == null)
            {
                nowy.SetValue(ColumnParams.MappingName, System.DBNull.Value);
            }
            else
            {
                switch (ColumnParams.DataType.ToLowerInvariant())
                {
                    case "bigint":
                        nowy.SetValue(ColumnParams.MappingName, long.Parse(value.ToString()));
                        break;

                    case "smallint":
                        nowy.SetValue(ColumnParams.MappingName, short.Parse(value.ToString()));
                        break;

                    default:
                        nowy.SetValue(ColumnParams.MappingName, value);
                        break;
                }
            }
        }
    }
}
