 /*
  * Holds one row border's settings: a column span, height, padding, color and line pattern. A new
  * border is black with an empty pattern.
  */
 using System;
using System.Drawing;

namespace QualaTro.Algor
{
    public class BorderParams
    {
        public BorderParams()
        {
            Color = Color.Black;
            WzorzecLinii = String.Empty;
        }

        public int BorderFromColumn { get; set; }

        public int BorderToColumn { get; set; }

        public int BorderHeight { get; set; }

        public int RowPadding { get; set; }
        
        public Color Color { get; set; }

        public string WzorzecLinii { get; set; }
    }
}
