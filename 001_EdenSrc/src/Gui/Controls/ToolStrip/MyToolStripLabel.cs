/*
 * A plain toolbar label that takes its caption and name from control parameters and uses the
 * shared application font. The owning form is looked up through the builder on each read.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using Eden.Src.AlgorEngine;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripLabel : ToolStripLabel, IEdenControl
    {
        public MyToolStripLabel(ControlParams par, IEdenControl parent)
        {
            this.Text = par.Text;
            this.Name = par.ObjectName;
            this.Font = DalvofenPar.EdenFont;
        }

        /// <summary>
        /// Labels hold no children; any passed here are ignored.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {

        }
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
