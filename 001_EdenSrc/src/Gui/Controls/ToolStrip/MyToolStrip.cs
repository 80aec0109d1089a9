using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// MyToolStrip
    /// </summary>
    public class MyToolStrip : System.Windows.Forms.ToolStrip, IEdenControl
    {
        private bool locked;

        public bool Locked { get{return locked;}set{locked = value;}}

        public MyToolStrip() {
            Renderer = new EdenToolStripRenderer();
        }

        public MyToolStrip(ControlParams par, IEdenControl parent)
        {
            Renderer = new EdenToolStripRenderer();
        }

        /// <summary>
        /// The renderer is tied to the panel; the other constructors ignore par and parent.
        /// </summary>
        public MyToolStrip(MyControlPanel panel) {
            Renderer = new EdenToolStripRenderer(panel);
        }

        /// <summary>
        /// Mono hands an item coming back from the overflow (as when the tab the strip was built on hidden is shown)
        /// back to the strip before the overflow forgets it; the overflow, laid out at that, gives it its own bounds,
        /// over the strip's first items. A second pass puts it where the strip's layout puts it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            var overflow = Items.Cast<ToolStripItem>().Where(i => i.Placement == ToolStripItemPlacement.Overflow).ToList();
            base.OnLayout(e);
            if (overflow.Any(i => i.Placement == ToolStripItemPlacement.Main))
                base.OnLayout(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The renderer is disposed and detached before base disposal.
            if (disposing) {
                (Renderer as EdenToolStripRenderer)?.Dispose();
                Renderer = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Menu items are refused with a message; tryb is ignored.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb) {
            if (child is ToolStripMenuItem) {
                Messages.ShowError("Na pasku tool nie można kłaść menuItem\nPasek: " + Name + "\nMenuItem: " + child.Name, "Komunikat");
                return;
            }
            Items.Add(child as ToolStripItem);
        }

        public MyForm MyForm {
            get {
                return FindForm() as MyForm;
            }
        }

        string IEdenControl.Name {
            get{
                return Name;
            }
            set {
                Name = value;
            }
        }
        bool IEdenControl.Enabled {
            get { return Enabled; }
            set {
                Enabled = value;
            }
        }
        bool IEdenControl.Visible {
            get { return Visible; }
            set {
                Visible = value;
            }
        }
    }
}
