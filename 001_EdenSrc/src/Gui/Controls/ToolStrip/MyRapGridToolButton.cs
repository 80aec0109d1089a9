/*
 * Tool strip button built from ControlParams: name, text, image, scaled size and font come from
 * the parameters. When a Click function name is given, clicks go to the shared EdenControl_Click
 * handler. Value reads and writes the button text. When a parent control is passed, the
 * constructor also records the nearest MyControl above it and takes the panel from the builder's
 * current Sender.
 */
#region

using System.Windows.Forms;
using Eden.Src.Utils;

#endregion

namespace Eden.Src.Gui.Controls.ToolStrip {
    public class MyRapGridToolButton : ToolStripButton, IEdenControl, IEdenClickable, IValueable {
        public object Value {
            get { return Text; }
            set { Text = (string)value; }
        }

        public string ClickFun {
            get;
        }

        public string ClickPar {
            get;
        }

        public MyControl MyControl {
            get;
        }

        public MyControlPanel MyControlPanel {
            get;
        }

        public MySplitContainer MySplitContainer {
            get;
        }

        public ControlParams ControlParams {
            get;
        }

        /// <summary>
        /// Looked up on every read, not stored, so it follows the button into whichever form
        /// currently contains it.
        /// </summary>
        public MyForm MyForm {
            get {
                return DalvofenBuilder.FindForm(this);
            }
        }

        public MyRapGridToolButton(ControlParams controlParams, IEdenControl edenControl) {
            ControlParams = controlParams;
            Name = controlParams.ObjectName;
            Text = controlParams.Text;
            Image = DalvofenPar.GetImage(controlParams.Image);


            ClickFun = controlParams.Click;
            ClickPar = controlParams.ClickPar;
            // With an empty or null Click name no handler is attached, so clicking does nothing.
            if (!string.IsNullOrEmpty(controlParams.Click)) {
                Click += EdenControlsEventMethods.EdenControl_Click;
            }
            Size = LayoutHelper.Scale(Size);
            Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
            // Without a parent control, MyControl and MyControlPanel stay null.
            if (edenControl == null) return;
            
            MyControl = DalvofenBuilder.FindTopControl(edenControl, typeof(MyControl)) as MyControl;
            // A direct cast, so a Sender of another type throws InvalidCastException here.
            MyControlPanel = (MyControlPanel)DalvofenBuilder.GetInstance.Sender;
        }

        public void AddChild(IEdenControl child, int tryb) {
        }

        string IEdenControl.Name {
            get { return Name; }
            set { Name = value; }
        }

        bool IEdenControl.Visible {
            get { return Visible; }
            set { Visible = value; }
        }
    }
}
