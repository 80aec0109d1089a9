using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils.DataSource;
using System;
using System.Collections.Generic;
using System.Data;

namespace Eden.Src.Utils.Controller
{
    public class ParamControlPanelControllerNewRecordDefaultValueStrategy:ControlPanelControllerNewRecordDefaultValueStrategy
    {
        public ParamControlPanelControllerNewRecordDefaultValueStrategy(ColumnParams columnParams) : base(columnParams) { }

        /// <summary>
        /// Applies only when DefFunPar is a key in the form's Interview. The value then comes from
        /// placeholder substitution with all single quotes stripped; an empty value (null, DBNull or
        /// empty text, as an empty tool-strip combo gives) leaves the column empty (NULL).
        /// </summary>
        protected override void SetDefaultValue(IGridDataSourceRow nowy, MyControlPanel controlPanel, List<IDbDataParameter> dbPars)
        {
            if (controlPanel.MyForm.Interview.ContainsKey(ColumnParams.DefFunPar))
            {
                object value = (controlPanel.MyForm.RegexReplace(ColumnParams.DefFunPar) ?? String.Empty).Replace("'", "");
                SetValue(nowy, Convert.ToString(controlPanel.MyForm.ReadView(ColumnParams.DefFunPar)) == "" ? null : value);
            }
        }
    }
}
