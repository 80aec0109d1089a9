/*
 * Holds one timed item's data: start and end times, text, an id, a hatch pattern and a color kept
 * as four separate ARGB integers rather than a Color. The parameterless constructor leaves every
 * field at its default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui;
using Eden.Src.Utils;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;

namespace Eden.Src.Gui.Controls
{
    public class ItemInfo
    {
        public long MyId;
        public DateTime StartTime;

        public DateTime EndTime;

        public string Text;

        public int A;

        public int R;

        public int G;

        public int B;

        public System.Drawing.Drawing2D.HatchStyle Pattern;

        public bool IsPattern;

        public ItemInfo() { }
        public ItemInfo(DateTime startTime, DateTime endTime, string text, Color color, long myId,
            System.Drawing.Drawing2D.HatchStyle pattern, Color patternColor)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.Text = text;
            // Each channel is copied as an int in the range 0–255, so the color can be rebuilt
            // from A, R, G and B.
            this.A = color.A;
            this.R = color.R;
            this.G = color.G;
            this.B = color.B;
            this.MyId = myId;
            this.Pattern = pattern;
            // Only the red channel of patternColor is kept, as a flag. For example, red 255 gives
            // true and red 254 gives false. The pattern color itself is not stored.
            this.IsPattern = patternColor.R == 255;
        }
    }
}
