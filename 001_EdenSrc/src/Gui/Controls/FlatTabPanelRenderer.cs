/*
 * Fills the single-line tab strip with a horizontal gradient before the Syncfusion base renderer
 * draws the tabs; MyTabControlAdv creates it when the control is not multiline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
    public class FlatTabPanelRenderer : SingleLineTabPanelRenderer
    {
        public FlatTabPanelRenderer(ITabControl tabControl) : base(tabControl)
        {
        }
        
		public override void OnPaint(Graphics g, Rectangle clipRect)
        {
            // With no tab renderers, nothing is painted, not even the background.
            if (tabRenderers.Count <= 0)
                return;
            g.FillRectangle(lgb, Bounds);
            base.OnPaint(g, clipRect);
        }

		/// <summary>
		/// Static, so one brush serves every instance, and it spans the primary screen's
		/// working-area width.
		/// </summary>
		static LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, Screen.PrimaryScreen.WorkingArea.Width, 20),
														Color.FromArgb(75, 82, 100),
														Color.FromArgb(140, 150, 160),
														LinearGradientMode.Horizontal);
    }
}
