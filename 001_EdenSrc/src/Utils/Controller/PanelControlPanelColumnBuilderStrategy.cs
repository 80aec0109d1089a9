/*
 * Embeds a nested control panel for the column. The mapping name is looked up in A1, and a
 * PanelParams found there builds a child MyControlPanel on the master panel's picture box. The
 * child gets its permissions, is linked to the master through SpecMasterPanel and SpecChildPanel,
 * and reloads its data when the master controller's position changes while binding is not
 * suspended. A missing entry only shows an error message.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Utils.Controller
{
    public class PanelControlPanelColumnBuilderStrategy : ControlPanelColumnBuilderStrategy
    {
        public PanelControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }
        public override void Build(MyControlPanel panel)
        {
            MyControlPanel mcp;
            var par = columnParams.MappingName;
            if (DalvofenBuilder.GetInstance.A1.TryGetValue(par, out PanelParams pp))
            {
                mcp = new MyControlPanel(pp, controlPanel.PictureBox);

                // Only the panel named SR03SER gets a toolstrip carrying previous and next master
                // buttons.
                if (mcp.Name == "SR03SER")
                {
                    mcp.EnsureToolstrip();
                    mcp.ToolStrips[0].Items.Add(Eden.Src.Gui.Controls.ToolStrip.MyToolButton.CreateMasterPrev2(mcp, mcp.ToolStrips[0]));
                    mcp.ToolStrips[0].Items.Add(Eden.Src.Gui.Controls.ToolStrip.MyToolButton.CreateMasterNext2(mcp, mcp.ToolStrips[0]));
                }
                
                DalvofenBuilder.GetInstance.SetPermissions(mcp);
                mcp.SpecMasterPanel = controlPanel;
                mcp.SpecMasterPanel.SpecChildPanel.Add(mcp); //W słowniku masterpanel zapamiętujemy panele, które są jego dziećmi (oprócz masterCpanelu)


                //Przesuwanie rekordu w masterpanel powoduje reload danych w childpanelu
                controlPanel.ControlPanelController.PositionChanged += (sender, e) =>
                {   
                    // Position changes raised while the master's binding is suspended do not
                    // reload the child.
                    if (!controlPanel.ControlPanelController.IsBindingSuspended)
                    {
                        mcp.ControlPanelController.ReloadData(false, true, false);
                    }
                };

                controlPanel.PictureBox.Controls.Add(mcp);
                controlPanel.SetMaxHeight(mcp.Top + mcp.Height + 10);

            }
            else
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("Panel " + par + " nie został odnaleziony w A1", "Komunikat", true);
            }
        }


    }
}
