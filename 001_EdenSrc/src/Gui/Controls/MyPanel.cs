/*
 * Fills its parent as a red container that takes child controls through AddChild. The first time
 * DalvofenBuilder raises DalvofenCompleted, it brings itself to the front.
 */
using Eden.Src.Gui;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MyPanel : Panel, IEdenControl
    {
        private MyControlPanel panel;
        public MyPictureBox PictureBox { get; set; }
        public MyPanel(ControlParams par, IEdenControl parent)
        {
            BackColor = Color.Red;
            Dock = DockStyle.Fill;
            // Width is applied only when positive, and with DockStyle.Fill the parent's layout
            // sets the docked size.
            if (par.Width > 0) Width = (int)par.Width;
            Parent = (Control)parent;
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
        }
        public MyPanel()
        {
        }

        private void GetInstance_DalvofenCompleted(object sender, System.EventArgs e)
        {
            // Unsubscribing first limits this to one BringToFront for each panel.
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            BringToFront();
        }

        /// <summary>
        /// tryb is ignored, and child is cast to Control, so it must be one.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            Controls.Add((Control)child);
        }

        public MyForm MyForm { get { return FindForm() as MyForm; } }
        public MyControlPanel Panel { get => panel; set => panel = value; }
        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
    }
}
