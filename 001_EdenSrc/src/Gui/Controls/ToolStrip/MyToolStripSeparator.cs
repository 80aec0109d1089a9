/*
 * A toolbar separator that takes only its object name from the control parameters and otherwise
 * behaves as a standard ToolStripSeparator.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using Eden.Src.AlgorEngine;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripSeparator : ToolStripSeparator, IEdenControl
    {
        public MyToolStripSeparator(ControlParams par, IEdenControl parent)
        {
            Name = par.ObjectName;
        }

        private void SetVarCtrl(int varCtrl)
        {

        }

        private void SetVarView(int varView)
        {
        }

        /// <summary>
        /// Separators hold no children; AddChild ignores them.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {

        }

        /// <summary>
        /// The owning form is looked up through the builder on each read.
        /// </summary>
        public MyForm MyForm
        {
            get
            {
                return DalvofenBuilder.FindForm(this);
            }
        }
        /// <summary>
        /// Name and Visible forward to the ToolStripItem's own properties.
        /// </summary>
        string IEdenControl.Name
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
            }
        }
    }
}
