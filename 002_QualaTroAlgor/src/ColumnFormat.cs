/*
 * Describes how one column of a report row is drawn: its mask, alignment, font, colors, separator
 * flag and angle. The defaults are centered black text on white with the separator on.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace QualaTro.Algor
{
    public class ColumnFormat
    {
        private string mask;

        private readonly Regex regX  = new Regex ("^(\\d)+X$");
        private readonly Regex regY  = new Regex ("^(\\d)+Y$");
        private readonly Regex regZ  = new Regex ("^(\\d)+Z$");

        public ColumnFormat()
        {
            Separator = true;
            Alignment = Alignment.MiddleCenter;
            Color = Color.Black;
            ColorValueBelowZero = Color.Black;
            BackgroundColor = Color.White;
        }

        public string Mask
        {
            get { return mask; }
            set
            {
                mask = value;
                // A mask of digits followed by a single X, Y or Z is a repeat count, so "3X"
                // becomes "XXX" and the column turns left-aligned. Any other mask is kept as
                // given.
                if 
                    (
                    regX.IsMatch(value) ||
                    regY.IsMatch(value) ||
                    regZ.IsMatch(value)
                    )
                {
                    Alignment = Alignment.MiddleLeft;
                    SetExtendedMask(value);
                }
            }
        }

        private void SetExtendedMask(string value)
        {
            // The digits before the last letter give the count. A count beyond int's range makes
            // int.Parse throw, and by then mask already holds the raw value.
            var count = int.Parse(value.Substring(0, value.Length - 1));
            var chr = value[value.Length - 1].ToString(CultureInfo.InvariantCulture);
            
            mask = string.Concat(Enumerable.Repeat(chr, count));
        }

        public bool Separator { get; set; }

        public Alignment Alignment { get; set; }

        public Font Font { get; set; }

        public Color Color { get; set; }

        public Color ColorValueBelowZero { get; set; }
        public Color BackgroundColor { get; set; }
        public int Angle { get; set; }
    }

}
