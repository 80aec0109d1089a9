/*
 * Builds a control panel, picking the OCA10 subclass when the object name starts with "OCA10" and
 * the base panel otherwise.
 */
using System;

namespace Eden.Src.Gui.Controls
{
    public static class MyControlPanelFactory
    {
        public static MyControlPanel Create(PanelParams par, IEdenControl parent)
        {
            if (par.ObjectName.StartsWith("OCA10"))
            {
                return new MyControlPanelOCA10(par, parent);
            }

            return new MyControlPanel(par, parent);
        }
    }
}
