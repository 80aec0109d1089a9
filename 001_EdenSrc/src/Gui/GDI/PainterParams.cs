/*
 * Holds the drawing settings for one painted box: geometry, font, text position, flags and
 * colours. RectPaint, FontText and PointText pass assigned values through LayoutHelper.Scale. The
 * SetScaled methods store values as given, and the GetNotScaled methods map them back with
 * ScaleBack. A value that is already scaled must go through SetScaled so it is not scaled twice.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Eden.Src.Gui.GDI
{
    public class PainterParams
    {
        private RectangleF rectPaint;
        private Font fontText;
        private PointF pointText;
        
        public int Id;
        public string NameBox;
        public int VarView;
        public int Round;
        public int Angle;
        public string TextLabel;

        public bool IsNotNull;
        public bool IsValid;
        public bool TextOnTop;
        public int Figure;
        public bool IsBox;
        public bool IsText;
        public bool Visible;
        public bool ParentCenter;
        public bool RightAlign;
        public object Edit;

        public Color BackColor1;
        public Color BackColor2;
        public Brush ColorText;

        public RectangleF RectPaint
        {
            get { return rectPaint; } 
            set
            {
                rectPaint = Utils.LayoutHelper.Scale(value);
            }
        }

        public void SetScaledRect(Rectangle rectangle)
        {
            // Stored as given with no scaling; Rectangle converts implicitly to RectangleF.
            rectPaint = rectangle;
        }

        public RectangleF GetNotScaledRectPaint()
        {
            return Utils.LayoutHelper.ScaleBack(rectPaint);
        }

        public Font FontText
        {
            get { return fontText; }
            set
            {
                fontText = Utils.LayoutHelper.Scale(value);
            }
        }

        public void SetScaledFont(Font font)
        {
            fontText = font;
        }

        public PointF PointText
        {
            get { return pointText; }
            set
            {
                pointText = Utils.LayoutHelper.Scale(value);
            }
        }

        public PointF GetNotScaledPointText()
        {
            return Utils.LayoutHelper.ScaleBack(pointText);
        }

        public void SetScaledPoint(PointF point)
        {
            pointText = point;
        }

        /// <summary>
        /// An empty name keeps the default, otherwise the colour comes from Color.FromName, and an
        /// unknown name gives a colour with all ARGB parts zero. BackColor2 is set before the early
        /// return, so it applies in both paths.
        /// </summary>
        public void SetBackColor(short varView, string backColor1 = "", string backColor2 = "")
        {
            BackColor2 = backColor2 == "" ? Color.FromArgb(55, 62, 80) : Color.FromName(backColor2);

            if (backColor1 != "")
            {
                BackColor1 = Color.FromName(backColor1);
                return;
            }

            // Without backColor1, varView picks a colour in bands of ten. For example, 25 gives
            // (220,255,230); values below 10, including negatives, take the first colour, and 90
            // and above take the last.
            if (varView < 10) BackColor1 = Color.FromArgb(225, 245, 255);
            else if (varView < 20) BackColor1 = Color.FromArgb(255, 230, 195);
            else if (varView < 30) BackColor1 = Color.FromArgb(220, 255, 230);
            else if (varView < 40) BackColor1 = Color.FromArgb(255, 253, 190);
            else if (varView < 50) BackColor1 = Color.FromArgb(255, 220, 255);
            else if (varView < 60) BackColor1 = Color.FromArgb(255, 110, 140);
            else if (varView < 70) BackColor1 = Color.FromArgb(220, 255, 220);
            else if (varView < 80) BackColor1 = Color.FromArgb(220, 255, 250);
            else if (varView < 90) BackColor1 = Color.FromArgb(230, 255, 215);
            else BackColor1 = Color.FromArgb(255, 253, 240);
        }
    }
}
