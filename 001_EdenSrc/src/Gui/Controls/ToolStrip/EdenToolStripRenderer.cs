/*
 * Drop-down menus keep the base background and get a one-pixel grey frame. Every other strip gets
 * a vertical gradient from near-white down to a bottom colour, plus a single line along its bottom
 * edge. Menu items and buttons are filled and outlined only while selected or pressed, and a
 * button also while it is checked. The renderer owns one pen and one brush, which every paint call
 * reuses, so its owner must call Dispose; MyMenuStrip does this in its own Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Renderer of the program's tool strips, menus and context menus: a light grey gradient
    /// background and a soft highlight on the selected item. Given a panel, the strip takes the
    /// panel's back colour as the lower gradient colour so it blends into the panel.
    /// </summary>
    public class EdenToolStripRenderer : ToolStripProfessionalRenderer, IDisposable
    {
        private readonly MyControlPanel panel;
        /// <summary>
        /// Created once and reused by every paint call; released only by Dispose.
        /// </summary>
        private readonly Pen borderPen = new Pen(Color.FromArgb(160, 160, 160));
        private readonly SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(200, 220, 240));

        public EdenToolStripRenderer()
        {
            // Square corners, so the gradient and the bottom line reach the strip's edges.
            RoundedEdges = false;
        }

        public EdenToolStripRenderer(MyControlPanel panel) : this()
        {
            this.panel = panel;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            Rectangle r = e.AffectedBounds;
            // A LinearGradientBrush cannot be built on a rectangle with zero width or height, so
            // such a paint is skipped.
            if (r.Width <= 0 || r.Height <= 0) return;
            // A transparent panel colour, or no panel at all (the parameterless constructor),
            // falls back to a fixed grey.
            Color bottom = panel != null && panel.BackColor != Color.Transparent ? panel.BackColor : Color.FromArgb(216, 216, 216);
            using (var brush = new LinearGradientBrush(r, Color.FromArgb(245, 245, 245), bottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, r);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                Rectangle r = e.AffectedBounds;
                // DrawRectangle covers width plus one pixel, so subtracting one keeps the right
                // and bottom edges inside the bounds.
                e.Graphics.DrawRectangle(borderPen, r.X, r.Y, r.Width - 1, r.Height - 1);
                return;
            }
            // Strips other than drop-downs get only this bottom line in place of the base border.
            e.Graphics.DrawLine(borderPen, 0, e.ToolStrip.Height - 1, e.ToolStrip.Width, e.ToolStrip.Height - 1);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected && !e.Item.Pressed)
            {
                base.OnRenderMenuItemBackground(e);
                return;
            }
            // The highlight is inset two pixels on each side: an item 100 wide gets a rectangle
            // from x=2 that is 96 wide.
            var r = new Rectangle(2, 0, e.Item.Width - 4, e.Item.Height - 1);
            e.Graphics.FillRectangle(selectedBrush, r);
            e.Graphics.DrawRectangle(borderPen, r);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // A button that is not selected, pressed or checked draws nothing, so the strip
            // gradient shows through. Items that are not ToolStripButton count as unchecked.
            if (!e.Item.Selected && !e.Item.Pressed && !((e.Item as ToolStripButton)?.Checked ?? false))
            {
                return;
            }
            var r = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);
            e.Graphics.FillRectangle(selectedBrush, r);
            e.Graphics.DrawRectangle(borderPen, r);
        }

        public void Dispose()
        {
            // Releases the shared pen and brush; the renderer must not paint after this.
            borderPen.Dispose();
            selectedBrush.Dispose();
        }
    }
}
