using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Modal window holding one panel (its definition in A1) opened from another panel, OwnerPanel;
    /// the held panel works in OwnerPanel's form (MyControlPanel.MyForm) and hands values to it
    /// (ControlPanelHelper.PanelPrzepiszPole). Escape in its grid closes it.
    /// </summary>
    public class CustomPanel : Form, IEdenControl
    {
        /// <summary>The panel that opened this window.</summary>
        public MyControlPanel OwnerPanel { get; }
        /// <summary>The column of OwnerPanel the window was opened for.</summary>
        public string DestField { get; }
        /// <summary>The panel held by the window.</summary>
        public MyControlPanel Panel { get; private set; }

        public CustomPanel(string panelName, MyControlPanel ownerPanel, string destField)
        {
            OwnerPanel = ownerPanel;
            DestField = destField;
            Name = panelName;
            Font = DalvofenPar.EdenFont;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            if (!DalvofenBuilder.GetInstance.A1.TryGetValue(panelName, out PanelParams par))
                throw new ArgumentException("Panel " + panelName + " nie został odnaleziony w A1");
            Text = par.Tekst;
            ClientSize = par.HasValidArea() ? par.Bounds.Size : LayoutHelper.Scale(new Size(800, 500));
            Panel = MyControlPanelFactory.Create(par, this);
            AddChild(Panel, 0);
            // The panel loads its rows and runs its opening routine once its build completes, as a form's panels do.
            DalvofenBuilder.GetInstance.RaiseDalvofenCompleted();
        }

        #region IEdenControl
        public void AddChild(IEdenControl child, int tryb)
        {
            var c = (Control)child;
            if (c.Parent != this) Controls.Add(c);
            c.BringToFront();
        }

        public MyForm MyForm => OwnerPanel?.MyForm;
        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
        #endregion
    }
}
