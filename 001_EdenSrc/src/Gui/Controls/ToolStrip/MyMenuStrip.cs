using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// The form's main menu bar; MyMenuItem children built from a6/a7 are added to Items.
    /// </summary>
    public class MyMenuStrip : MenuStrip, IEdenControl
    {
        public MyMenuStrip()
        {
            Renderer = new EdenToolStripRenderer();
            Font = Eden.Src.Utils.LayoutHelper.Scale(DalvofenPar.EdenFont);
        }

        public MyForm MyForm { get { return FindForm() as MyForm; } }

        /// <summary>
        /// tryb is ignored; anything but a tool strip item is skipped.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            if (child is ToolStripItem)
            {
                Items.Add(child as ToolStripItem);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                (Renderer as EdenToolStripRenderer)?.Dispose();
            }
            base.Dispose(disposing);
        }

        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
    }
}
