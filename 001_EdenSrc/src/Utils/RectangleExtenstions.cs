/*
 * Shrinks a rectangle so its right and bottom edges end at least 5 pixels inside the primary
 * screen; its position is kept, and its sizes are never enlarged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Utils
{
    public static class RectangleExtenstions
    {
        public static Rectangle FitToScreen(this Rectangle bounds)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            bounds.Width = Math.Min(bounds.Width, screen.Width - bounds.X - 5);
            bounds.Height = Math.Min(bounds.Height, screen.Height - bounds.Y - 5);
            return bounds;
        }
    }
}
