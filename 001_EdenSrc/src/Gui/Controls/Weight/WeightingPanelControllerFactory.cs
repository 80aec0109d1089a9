
/*
 * Picks the weighing panel's controller from id_kontr_perso in the row two SpecMasterPanel levels
 * up. A value of 8 gives WeightingPanelControllerKraty; any other value gives the default
 * controller.
 */
namespace Eden.Src.Gui.Controls.Weight
{
    public static class WeightingPanelControllerFactory
    {
        private const long IdKontrPersoKraty = 8;
        public static WeightingPanelController Create(MyControlPanel controlPanel)
        {
            if ((long)controlPanel.SpecMasterPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id_kontr_perso") == IdKontrPersoKraty)
            return new WeightingPanelControllerKraty(controlPanel);
            else
                return new WeightingPanelController(controlPanel);
        }
    }
}
