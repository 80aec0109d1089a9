/*
 * Builds a data-bound grid for a panel, picking the OCA10 subclass when the object name starts
 * with "OCA10" and the base grid otherwise.
 */
using System;

namespace Eden.Src.Gui.Controls
{
    public static class MyGridDataBoundFactory
    {
        public static MyGridDataBoundGrid Create(PanelParams par, MyControlPanel panel)
        {
            if (par.ObjectName.StartsWith("OCA10"))
            {
                return new MyGridDataBoundGridOCA10(par, panel);
            }

            return new MyGridDataBoundGrid(par, panel);
        }
    }
}
