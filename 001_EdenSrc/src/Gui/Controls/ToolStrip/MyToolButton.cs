/*
 * A toolbar button configured from ControlParams. The constructor takes its name, caption, image
 * and hint from the params, wires the params' click function and styles the button by VarView, and
 * finds its enclosing panel, control and split container from the parent. For VarView 1 it also
 * adds a click that hides the form and a gradient-painted large tile. Static factories build
 * right-aligned helper buttons for a MyControlPanel, set Panel and bind one private click handler
 * each: bounds toggles on the panel's control, inserting, and master-record navigation that
 * reloads the panel and may run its algorithms. Admins get a right-click that records permissions
 * or shows the click setup.
 */
using System;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    /// <summary>
    /// MyToolButton
    /// </summary>
    public sealed class MyToolButton : ToolStripButton, IEdenControl, IEdenClickable, IValueable
    {
        /// <summary>
        /// Click value from the params, kept only when non-empty and otherwise null; the admin
        /// right-click shows it together with ClickPar.
        /// </summary>
        public string ClickFun { get; }
        public string ClickPar { get; }
        public ControlParams ControlParams { get; }

        /// <summary>
        /// Nearest enclosing controls of these types, found from the parent at construction. They
        /// stay null when the parent is null or no control of that type is found, and they are
        /// cleared on dispose.
        /// </summary>
        public MyControl MyControl { get; private set; }
        public MyControlPanel MyControlPanel { get; private set; }
        public MySplitContainer MySplitContainer { get; private set; }
        /// <summary>
        /// Looked up on every read rather than stored.
        /// </summary>
        public MyForm MyForm { get{ return DalvofenBuilder.FindForm(this);}}

        /// <summary>
        /// Panel the factory buttons act on. Their click handlers dereference it, so it must be set
        /// before the button can be clicked, as every factory here does.
        /// </summary>
        public MyControlPanel Panel { get; set; }

        public MyToolButton(ControlParams par, IEdenControl parent) {
            ControlParams = par;
            Name = par.ObjectName;
            Text = par.Text;
            // A null or empty Click gives the button no click behaviour from the params; the
            // factories add their own handler afterwards.
            if (!String.IsNullOrEmpty(par.Click)) {
                
                ClickFun = par.Click;
                Click += EdenControlsEventMethods.EdenControl_Click;
                // For VarView 1 a second handler hides the owning form. Multicast delegates run in
                // subscription order, so it runs after the shared handler.
                if (par.VarView==1) {
                    Click += MyMenuItemClick;
                }
            }
            ClickPar = par.ClickPar;

            SetVarView(par.VarView);

            Image = DalvofenPar.GetImage(par.Image);

            ToolTipText = par.Hint;

            // Without a parent the container lookups and the admin right-click handler are
            // skipped, so MyControlPanel, MyControl and MySplitContainer stay null.
            if (parent != null) {
                // Each lookup result is type-checked before it is assigned, so a result of another
                // type leaves the property null.
                Control control = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
                if (control is MyControlPanel) MyControlPanel = control as MyControlPanel;

                control = DalvofenBuilder.FindTopControl(parent, typeof(MyControl));
                if (control is MyControl) MyControl = control as MyControl;

                control = DalvofenBuilder.FindTopControl(parent, typeof(MySplitContainer));
                if (control is MySplitContainer) MySplitContainer = control as MySplitContainer;

                if (UserDataProvider.IsAdmin) MouseUp += MyToolButtonMouseUp;
            }
        }
        /// <summary> usun spec window</summary>
        public static MyToolButton CreateCloseSpec(MyControlPanel panel, IEdenControl parent)
        {
            // Setting Click to CloseSpec makes the constructor wire the shared click handler with
            // that function name. The button sits at the right edge with AutoSize off and a fixed,
            // scaled 18x18 size.
            var controlparams = new ControlParams();
            controlparams.Image = "kill";
            controlparams.Click = "CloseSpec";
            return new MyToolButton(controlparams, parent)
                       {
                           Alignment = ToolStripItemAlignment.Right,
                           AutoSize = false,
                           Panel = panel,
                           Size = LayoutHelper.Scale(new System.Drawing.Size(18, 18))
                       };
        }
        /// <summary>
        /// The click toggles the panel's control between its own bounds and its parent's bounds.
        /// </summary>
        public static MyToolButton CreateInfo(MyControlPanel panel, IEdenControl parent)
        {
            var button = new MyToolButton(new ControlParams { Image = "raporty" }, parent);
            button.Alignment = ToolStripItemAlignment.Right;
            button.Panel = panel;
            button.Click += button.ToolButtonInfoClick;
            return button;
        }
        /// <summary>
        /// The click toggles the panel's control between its own bounds and a height of 50 pixels.
        /// </summary>
        public static MyToolButton CreateUsun(MyControlPanel panel, IEdenControl parent)
        {
            var button = new MyToolButton(new ControlParams { Image = "usun" }, parent);
            button.Alignment = ToolStripItemAlignment.Right;
            button.Panel = panel;
            button.Click += button.ToolButtonUsunClick;
            return button;
        }
        /// <summary>Wstaw rekord panelu</summary>
        public static MyToolButton CreateWstaw(MyControlPanel panel, IEdenControl parent)
        {
            var controlPar = new ControlParams();
            controlPar.Image = "olowek1";
            // Shown with image and the caption F3 Wstaw; the click runs PrzepiszKropki only
            // outside edit mode.
            var button = new MyToolButton(controlPar, parent)
                             {
                                 Alignment = ToolStripItemAlignment.Right,
                                 DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                                 Panel = panel,
                                 Text = @"F3 Wstaw"
                             };
            button.Click += button.ToolButtonWstawClick;
            return button;
        }
        /// <summary>
        /// The Name set here overrides the empty ObjectName from the params. Prev/Next and
        /// Prev2/Next2 share names and images and differ only in the click handler bound.
        /// </summary>
        public static MyToolButton CreateMasterPrev(MyControlPanel panel, IEdenControl parent)
        {
            var controlPar = new ControlParams();
            controlPar.Image = "ik_top1";
            var button = new MyToolButton(controlPar, parent)
                             {
                                 Alignment = ToolStripItemAlignment.Right,
                                 Name = "MASTERPREV",
                                 Panel = panel
                             };
            button.Click += button.ToolButtonMasterPrevClick;
            return button;
        }
        public static MyToolButton CreateMasterNext(MyControlPanel panel, IEdenControl parent)
        {
            var controlPar = new ControlParams();
            controlPar.Image = "ik_bot1";
            
            var button = new MyToolButton(controlPar, parent)
                             {
                                 Alignment = ToolStripItemAlignment.Right,
                                 Name = "MASTERNEXT",
                                 Panel = panel
                             };
            button.Click += button.ToolButtonMasterNextClick;
            return button;
        }
        /// <summary>
        /// This variant's handler only moves the master record and reloads, without the flag
        /// handling and algorithm runs of CreateMasterPrev.
        /// </summary>
        public static MyToolButton CreateMasterPrev2(MyControlPanel panel, IEdenControl parent)
        {
            var controlPar = new ControlParams();
            controlPar.Image = "ik_top1";
            var button = new MyToolButton(controlPar, parent)
            {
                Name = "MASTERPREV", 
                Alignment = ToolStripItemAlignment.Right, 
                Panel = panel
            };
            button.Click += button.ToolButtonMasterPrev2Click;
            return button;
        }
        public static MyToolButton CreateMasterNext2(MyControlPanel panel, IEdenControl parent)
        {
            var controlPar = new ControlParams();
            controlPar.Image = "ik_bot1";

            var button = new MyToolButton(controlPar, parent)
            {
                Name = "MASTERNEXT", 
                Alignment = ToolStripItemAlignment.Right, 
                Panel = panel
            };
            button.Click += button.ToolButtonMasterNext2Click;
            return button;
        }

        /// <summary>
        /// Przelacza rozmiar panelu na wielkosc rodzica.
        /// </summary>
        private void ToolButtonInfoClick(object sender, EventArgs e)
        {
            // IsBounds true means the control is currently resized and MyBounds holds its saved
            // bounds, so the click restores them. Otherwise the current bounds are saved first and
            // replaced by the parent's bounds, location included. Example: a control at
            // (0,0,300,200) in a parent at (0,0,800,600) becomes (0,0,800,600), and the next click
            // brings back (0,0,300,200).
            if (Panel.MyControl.IsBounds) {
                Panel.MyControl.Bounds = Panel.MyControl.MyBounds;
            } else {
                Panel.MyControl.MyBounds = Panel.MyControl.Bounds;

                Panel.MyControl.Bounds = Panel.MyControl.Parent.Bounds;
            }
            // The flag is flipped last, after the bounds change, so it describes the state just
            // set.
            Panel.MyControl.IsBounds = !Panel.MyControl.IsBounds;           
        }
        /// <summary>
        /// Zmienia rozmiar panelu na 50 pixeli wysokosci.
        /// </summary>
        private void ToolButtonUsunClick(object sender, EventArgs e)
        {
            // This toggle shares IsBounds and MyBounds with the info toggle. A click here while
            // the info button has enlarged the control therefore restores the saved bounds instead
            // of shrinking it. Only Height becomes 50; width and location stay as they are.
            if (Panel.MyControl.IsBounds) {
                Panel.MyControl.Bounds = Panel.MyControl.MyBounds;
            } else {
                Panel.MyControl.MyBounds = Panel.MyControl.Bounds;
                Panel.MyControl.Height = 50;
            }
            Panel.MyControl.IsBounds = !Panel.MyControl.IsBounds;
        }
        /// <summary>
        /// Wykonuje algory nowego rekordu.
        /// </summary>
        private void ToolButtonWstawClick(object sender, EventArgs e)
        {
            // The click is ignored while the panel's controller is in edit mode or an edit panel
            // is open.
            if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditPanel()) {
                Panel.PrzepiszKropki();
            }
        }

        private void ToolButtonMasterPrevClick(object sender, EventArgs e)
        {
            // Same guard as the insert button, here checked against an editing form for this
            // panel.
            if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel)) {
                // AlgorPrevNext is held false on this panel and its spec master panel while the
                // record moves and the data reloads, then set back to true before the algorithms
                // run. SpecMasterPanel must be non-null here.
                Panel.SpecMasterPanel.AlgorPrevNext = false;
                Panel.AlgorPrevNext = false;
                Panel.ControlPanelController.PrevMasterRecord();
                Panel.ControlPanelController.ReloadData(false, true, false);

                Panel.AlgorPrevNext = true; 
                Panel.SpecMasterPanel.AlgorPrevNext = true;

                // On the spec master panel, a pending AlgorPrevNextRun flag is cleared and variant
                // 3 runs; without the flag, variant 33 runs.
                if (Panel.SpecMasterPanel.AlgorPrevNextRun) {
                    Panel.SpecMasterPanel.AlgorPrevNextRun = false;
                    Panel.SpecMasterPanel.ControlPanelController.RunAlgorAv(3);
                } else {
                    Panel.SpecMasterPanel.ControlPanelController.RunAlgorAv(33);
                }

                // On this panel, variant 3 runs when the controller holds rows, after clearing
                // AlgorPrevNextRun; when it holds none, variant 33 runs.
                if (Panel.ControlPanelController?.Count > 0) {
                    Panel.AlgorPrevNextRun = false;
                    Panel.ControlPanelController.RunAlgorAv(3);
                } else {
                    Panel.ControlPanelController.RunAlgorAv(33);
                }
                // Scrolls to row index Count in column 0; when the panel has no grid nothing
                // happens.
                Panel.Grid?.ScrollCellInView(Panel.ControlPanelController.Count, 0);
            }
        }

        private void ToolButtonMasterNextClick(object sender, EventArgs e)
        {
            // Mirror of the previous-record handler, moving to the next master record instead.
            if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel)) {
                Panel.SpecMasterPanel.AlgorPrevNext = false;
                Panel.AlgorPrevNext = false;
                Panel.ControlPanelController.NextMasterRecord();
                Panel.ControlPanelController.ReloadData(false, true, false);

                Panel.AlgorPrevNext = true;
                Panel.SpecMasterPanel.AlgorPrevNext = true;

                if (Panel.SpecMasterPanel.AlgorPrevNextRun) {
                    Panel.SpecMasterPanel.AlgorPrevNextRun = false;
                    Panel.SpecMasterPanel.ControlPanelController.RunAlgorAv(3);
                } else {
                    Panel.SpecMasterPanel.ControlPanelController.RunAlgorAv(33);
                }

                if (Panel.ControlPanelController?.Count > 0) {
                    Panel.AlgorPrevNextRun = false;
                    Panel.ControlPanelController.RunAlgorAv(3);
                } else {
                    Panel.ControlPanelController.RunAlgorAv(33);
                }
                Panel.Grid?.ScrollCellInView(Panel.ControlPanelController.Count, 0);
            }
        }
        private void ToolButtonMasterPrev2Click(object sender, EventArgs e)
        {
            if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel)) {
                // Only moves and reloads: no AlgorPrevNext flags are touched and no algorithm
                // runs.
                Panel.ControlPanelController.PrevMasterRecord();
                Panel.ControlPanelController.ReloadData(false, true, false);
            }
        }

        private void ToolButtonMasterNext2Click(object sender, EventArgs e)
        {
            if (!Panel.ControlPanelController.IsEdit && !EdenControlsEventMethods.IsEditForm(Panel)) {
                Panel.ControlPanelController.NextMasterRecord();
                Panel.ControlPanelController.ReloadData(false, true, false);
            }
        }

        /// <summary>
        /// Attached only for admins, and only when a parent was given. With the right button and a
        /// permission group selected, this button's Name and Text are recorded in it; with no
        /// group, Name, ClickFun and ClickPar are shown. Any other button focuses the
        /// MyControlPanel two levels above the owning strip, when there is one.
        /// </summary>
        private void MyToolButtonMouseUp(object sender, MouseEventArgs e){
            if (e.Button == MouseButtons.Right) {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw)){
                    PermissionsHelper.UprawnieniaAdd(Name, Text);
                }else {
                    Messages.ShowMessage(Name + " -> " + ClickFun + " -> " + ClickPar,"Komunikat");
                }
            } else {
                if (Owner!=null && Owner.Parent!=null && Owner.Parent.Parent is MyControlPanel){
                    Owner.Parent.Parent.Focus();
                }
            }
        }

        private void MyMenuItemClick(object sender, EventArgs e)
        {
            // MyForm is looked up at the time of the click; when no form is found nothing is
            // hidden.
            if (MyForm != null) {
                MyForm.Hide();
            }
        }
        
        private void SetVarView(int varView)
        {
            // VarView 1 makes a fixed 178x52 tile, scaled, with image and text, an unscaled image,
            // no padding or margin, and the gradient background. Every other value only scales the
            // current size and the font.
            switch (varView) {
                case 1:
                    AutoSize = false;
                    ImageScaling = ToolStripItemImageScaling.None;
                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    Font = DalvofenPar.EdenFont;
                    Padding = new Padding(0, 0, 0, 0);
                    Margin = new Padding(0, 0, 0, 0);
                    Size = LayoutHelper.Scale(new System.Drawing.Size(178, 52));

                    Paint += MyToolButtonPaint;

                    break;
                default:
                    Size = LayoutHelper.Scale(Size);
                    Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
                    break;
            }
        }
        private void MyToolButtonPaint(object sender, PaintEventArgs e)
        {
            var toolButton = (ToolStripButton)sender;

            // A path gradient over the button's rectangle: colour runs from the centre to the four
            // corners, and all four corners get the same light grey.
            System.Drawing.Drawing2D.PathGradientBrush gp = new System.Drawing.Drawing2D.PathGradientBrush(new[]
                                                                                                      {
                                                                                                          new System.Drawing.Point(0, 0),
                                                                                                          new System.Drawing.Point(toolButton.Width, 0),
                                                                                                          new System.Drawing.Point(toolButton.Width, toolButton.Height),
                                                                                                          new System.Drawing.Point(0, toolButton.Height)
                                                                                                      });
            gp.CenterColor = System.Drawing.Color.White;
            gp.CenterColor = System.Drawing.Color.WhiteSmoke;
            var col1 = System.Drawing.Color.LightGray; // top left
            var col2 = System.Drawing.Color.LightGray; // top right
            var col3 = System.Drawing.Color.LightGray; // lower right
            var col4 = System.Drawing.Color.LightGray; // lower left

            gp.SurroundColors = new[] { col1, col2, col3, col4 };

            // The background is filled first, then the base painting draws image and text over it.
            e.Graphics.FillRectangle(gp, new System.Drawing.Rectangle(0, 0, toolButton.Width, toolButton.Height));
            gp.Dispose();
            // OnPaint raises Paint again, which would re-enter this handler. The handler is
            // detached for that call and reattached in finally, so an exception in OnPaint still
            // leaves it attached.
            Paint -= MyToolButtonPaint;
            try {
                OnPaint(e);
            } finally {
                Paint += MyToolButtonPaint;
            }
        }

        public void AddChild(IEdenControl child, int tryb) {
        }

        /// <summary>
        /// Detaches every factory click handler; removing one that was never added has no effect.
        /// The image is disposed after the property is cleared, so the item no longer points at it,
        /// and the panel references are dropped before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                Click -= ToolButtonInfoClick;
                Click -= ToolButtonUsunClick;
                Click -= ToolButtonWstawClick;
                Click -= ToolButtonMasterPrevClick;
                Click -= ToolButtonMasterNextClick;
                Click -= ToolButtonMasterPrev2Click;
                Click -= ToolButtonMasterNext2Click;

                if (Image != null) {
                    var image = Image;
                    Image = null;
                    image.Dispose();
                }
                Panel = null;
                MyControlPanel = null;
                MyControl = null;
                MySplitContainer = null;
            }
            base.Dispose(disposing);
        }
        #region IEdenControl
        string IEdenControl.Name {
            get{
                return Name;
            }
            set {
                Name = value;
            }
        }
        bool IEdenControl.Visible {
            get { return Visible; }
            set {
                Visible = value;
            }
        }
        #endregion

        #region IValueable
        /// <summary>
        /// Value maps to Text; the setter calls ToString, so it needs a non-null value.
        /// </summary>
        object IValueable.Value {
            get { return Text; }
            set { Text = value.ToString(); }
        }
        #endregion
    }
}
