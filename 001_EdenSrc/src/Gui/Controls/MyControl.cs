using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.ToolStrip;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Host of a panel opened from another one: a window inside the form (a detail, a lookup, a
    /// report) or, with tab set, the filling content of a tab page. A movable window (MoveControl)
    /// has a caption with TextCaption and the master's description (ListMasterText) by which it is
    /// dragged; closing it only hides it, so opening it again (OpenControl) finds it by name.
    /// </summary>
    public partial class MyControl : Panel, IEdenControl
    {
        private const int CaptionHeight = 20;
        private bool moveControl;
        private string textCaption = string.Empty;
        private string hint = string.Empty;
        private Point dragStart;
        private bool dragging;

        /// <param name="owner">The column of grandPanel the window was opened for (lookups write
        /// their choice into it).</param>
        /// <param name="bounds">The window's place in its parent.</param>
        /// <param name="grandPanel">The panel that opens the window; it becomes the master of the panel
        /// built in it.</param>
        /// <param name="tab">The control fills a tab page instead of floating.</param>
        public MyControl(string owner, Rectangle bounds, Control grandPanel, bool tab = false)
        {
            Owner = owner;
            GrandPanel = grandPanel;
            Font = DalvofenPar.EdenFont;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Bounds = bounds;
            if (tab)
                Dock = DockStyle.Fill;
            else
                BorderStyle = BorderStyle.FixedSingle;
            MyBounds = Bounds;
        }

        /// <summary>The column of GrandPanel the window was opened for.</summary>
        public string Owner { get; set; }
        /// <summary>The panel that opened the window.</summary>
        public Control GrandPanel { get; set; }
        /// <summary>The panel built in the window.</summary>
        public MyControlPanel Panel { get; set; }
        /// <summary>The window holding this one (tabs of a window of details).</summary>
        public MyControl MasterMyControl { get; set; }
        /// <summary>The control that had the focus last, given it back when the window opens again.</summary>
        public Control FocusControl { get; set; }
        /// <summary>The window picks a value for GrandPanel's column Owner.</summary>
        public bool WstawKropki { get; set; }
        /// <summary>The window holds a report.</summary>
        public bool IsRaport { get; set; }
        /// <summary>The window is enlarged or shrunk; MyBounds holds its bounds before.</summary>
        public bool IsBounds { get; set; }
        public Rectangle MyBounds { get; set; }
        public MyToolStrip ToolStripStd { get; set; }
        public MyStatusStrip StatusStip { get; set; }
        /// <summary>The master's description shown in the caption.</summary>
        public List<string> ListMasterText { get; } = new List<string>();

        /// <summary>A floating window with a caption that drags it.</summary>
        public bool MoveControl
        {
            get { return moveControl; }
            set
            {
                moveControl = value;
                Padding = value ? new Padding(1, CaptionHeight, 1, 1) : Padding.Empty;
                Invalidate();
            }
        }

        public string TextCaption
        {
            get { return textCaption; }
            set { textCaption = value ?? string.Empty; Invalidate(); }
        }

        public MyForm MyForm => FindForm() as MyForm;

        /// <summary>Shows the window again in front, with the focus when focus is set.</summary>
        public void OpenControl(bool focus)
        {
            Visible = true;
            BringToFront();
            if (focus)
            {
                if (FocusControl != null && Contains(FocusControl))
                    FocusControl.Focus();
                else
                    Focus();
            }
        }

        /// <summary>
        /// Hides the window; it is kept for OpenControl. As Windows Forms does for a control it hides, the focus held in the
        /// window goes on to the next control: Mono leaves the form's active control in the hidden window, where the click
        /// of an item of the form then finds the focus and does nothing.
        /// </summary>
        public void CloseControl()
        {
            Visible = false;
            if (Panel?.SpecMasterPanel?.MyControlChild == this) Panel.SpecMasterPanel.MyControlChild = null;
            Control active = FindForm();
            while (active is ContainerControl container && container.ActiveControl != null)
                active = container.ActiveControl;
            // The focus goes back to the panel that opened the window (its tool strip's buttons act only
            // where the focus is: a documents' window after its report closed), else on to the next control.
            if (active != null && Contains(active))
            {
                if (GrandPanel is MyControlPanel grand && grand.Visible && grand.Grid != null)
                    grand.SetGridFocus();
                else
                    Parent.SelectNextControl(this, true, true, true, true);
            }
        }

        /// <summary>Repaints the caption with text after the master's description.</summary>
        public void PaintHint(string text)
        {
            hint = text ?? string.Empty;
            Invalidate(new Rectangle(0, 0, Width, CaptionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!moveControl) return;
            var r = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            if (r.Width <= 0) return;
            using (var b = new LinearGradientBrush(r, Color.SteelBlue, Color.LightSteelBlue, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(b, r);
            string text = textCaption;
            if (ListMasterText.Count > 0) text += "   " + string.Join("", ListMasterText);
            if (hint.Length > 0) text += "   " + hint;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(4, 0, r.Width - 8, CaptionHeight), Color.White,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BringToFront();
            if (moveControl && e.Button == MouseButtons.Left && e.Y < CaptionHeight)
            {
                dragging = true;
                dragStart = e.Location;
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            var p = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            if (Parent != null)
            {
                // The caption stays inside the parent.
                p.X = Math.Max(-Width + 40, Math.Min(Parent.ClientSize.Width - 40, p.X));
                p.Y = Math.Max(0, Math.Min(Parent.ClientSize.Height - CaptionHeight, p.Y));
            }
            Location = p;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            Capture = false;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (moveControl) BringToFront();
        }

        #region IEdenControl
        /// <summary>Children of the dalvofen built in the window; each is put in front, so a strip
        /// built later docks below the earlier ones and a filling child takes the rest.</summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            var c = (Control)child;
            if (c.Parent != this) Controls.Add(c);
            c.BringToFront();
        }

        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
        #endregion
    }
}
