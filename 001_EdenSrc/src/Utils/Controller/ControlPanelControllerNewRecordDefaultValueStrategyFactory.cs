/*
 * Picks the strategy that fills a column of a new row from the column's DefFun name. Matching is
 * exact and case-sensitive, and each call returns a new instance bound to the given ColumnParams.
 */
using Eden.Src.Gui;

namespace Eden.Src.Utils.Controller
{
    public static class ControlPanelControllerNewRecordDefaultValueStrategyFactory
    {
        public static ControlPanelControllerNewRecordDefaultValueStrategy Create(ColumnParams columnParams)
        {
            switch (columnParams.DefFun)
            {
                case "Self":
                    return new SelfControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "Now":
                    return new NowControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "ComboVal":
                    return new ComboValControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "Select":
                    return new SelectControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "NextVal":
                    return new NextValControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "Master":
                    return new MasterControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                case "Param":
                    return new ParamControlPanelControllerNewRecordDefaultValueStrategy(columnParams);

                // Anything else, null included, gets the empty strategy: the row value stays as it
                // is, but Execute still adds the parameter and saves the view.
                default:
                    return new EmptyControlPanelControllerNewRecordDefaultValueStrategy(columnParams);
            }
        }
    }
}
