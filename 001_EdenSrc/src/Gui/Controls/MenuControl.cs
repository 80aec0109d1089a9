/*
 * Mutable struct for one menu item: name, text, click function and parameter, tooltip, image, hot
 * key, plus its font, brush and layout positions.
 */
using System;
using System.Drawing;

namespace Eden.Src.Gui.Controls {
    /// <summary>
    /// As a struct it is copied on assignment, so changing a copy leaves the original unchanged.
    /// </summary>
    public struct MenuControl {
        public int Class;
        public string ObjectName;
        public string Text;
        public string Click;
        public string ClickPar;
        public string ToolTip;
        public string Image;
        public string HotKey;
        public string CbSelect;

        public Font Font;
        public SolidBrush Brush;
        public Boolean LeftRight;
        public int TopText;
        public int LeftText;
        public int Left;
        public int Width;
    }
}
