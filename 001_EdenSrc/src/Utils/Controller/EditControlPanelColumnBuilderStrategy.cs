/*
 * Checks per-panel permissions and then builds an editable, data-bound control for a column. It
 * places the control on the panel's picture box or on a tab page's picture box. BuildCtrl creates
 * the control, names it, hands a bindable control its owning panel, binds it to the controller's
 * binding source and records it in BindedControls. In the tab path, the tab page also receives the
 * controller's Algor, and its PictureBox is set to that tab page's picture box.
 */
using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class EditControlPanelColumnBuilderStrategy: ControlPanelColumnBuilderStrategy
    {
        public EditControlPanelColumnBuilderStrategy(MyControlPanel controlPanel, ColumnParams columnParams) : base(controlPanel, columnParams) { }


        public override void Build(MyControlPanel panel)
        {
            //Z Mapping name tworzymy klucz i sprawdzamy, czy istnieje w słowniku DalvofenBuilder.ControlPermissions
            //jeżeli istnieje, to:
            // - odczytujemy wartość Visible
            // - oczytujemy wartość ReadOnly
            ControlPermission cp;
            var column = columnParams;
            // The key is the panel name and the mapping name joined by an underscore, so panel
            // "P1" with column "nazwa" looks up "P1_nazwa". With no entry, the column is built
            // with its own settings.
            if (DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue((controlPanel.Name + "_" + column.MappingName), out cp))
            {
                if (!cp.Visible) return;
                // ReadOnly is set on the column params before BuildColumn runs, so the builder
                // receives it.
                if (!cp.Enabled) column.ReadOnly = true;
            }

            IEdenControl ctrl = null;

            var panelParams = controlPanel.PanelParams;
            if (!panelParams.EditTabs)
            {
                controlPanel.EnsurePanel2PictureBox();
                BuildCtrl(ref ctrl, column, panelParams, controlPanel.PictureBox);
                controlPanel.PictureBox.Controls.Add(ctrl as Control);
                controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height + 10);
                return;
            }

            MyTabPageAdv myTabPage;
            if (controlPanel.MyTabPage((IEdenControl)controlPanel.Parent, column.Tabpage, out myTabPage))
            {
                BuildCtrl(ref ctrl, column, panelParams, myTabPage.MyPictureBox);
            }
            myTabPage.MyPictureBox.Controls.Add(ctrl as Control);
            myTabPage.Algor = controlPanel.ControlPanelController.Algor;
            myTabPage.Algor.PictureBox = myTabPage.MyPictureBox;
            controlPanel.SetMaxHeight(((System.Windows.Forms.Control)ctrl).Top + ((System.Windows.Forms.Control)ctrl).Height + 30);
        }

        private void BuildCtrl(ref IEdenControl ctrl, ColumnParams parametry, PanelParams panelParams, MyPictureBox pictureBox)
        {
            DalvofenBuilder.GetInstance.BuildColumn(ref ctrl, parametry, pictureBox);
            // With no control from the builder, naming, binding and registration are all skipped.
            if (ctrl == null) return;
            ctrl.Name = parametry.MappingName;

            var bindableControl = ctrl as IEdenBindable;
            if (bindableControl != null)
            {
                bindableControl.Panel = this.controlPanel;
                if (parametry.VarCtrl <= 100) //Ta część wykona się tylko dla pół nie virtualnych
                {
                    bindableControl.AddBinding(controlPanel.ControlPanelController.GetBindingSource(), parametry.MappingName, true, DataSourceUpdateMode.OnValidation);
                }
                // Controls whose column class name contains "LabelBind" are still bound but are
                // not recorded in BindedControls.
                if (!panelParams.Columns[parametry.MappingName].ClassName.Contains("LabelBind"))
                    controlPanel.BindedControls.Add(parametry.MappingName, bindableControl);
            }
        }
    }
}
