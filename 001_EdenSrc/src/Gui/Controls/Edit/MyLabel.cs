/*
 * Builds a transparent label with blank text, placed from a ColumnParams, and hands its parent
 * picture box a PainterParams that describes the caption and rounded box to draw. The caption
 * cp.Tekst goes only to the painter. cp.TextOnTop decides whether the caption sits left of the
 * field or above it.
 */
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.GDI;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.Edit
{
	public class MyLabel : System.Windows.Forms.Label
	{
        protected readonly PainterParams painterBox;

		public MyLabel(ColumnParams cp, IEdenControl parent)
		{
			Name = cp.MappingName;
			BackColor = Color.Transparent;
			Left = (int) cp.X;
			Top = (int) cp.Y;
			// A zero width or height in the column parameters counts as unset and falls back to a
			// scaled 120 by 20.
			Width = (cp.Width == 0 ? LayoutHelper.ScaleWidth(120) : cp.Width);
			Height = (cp.Height == 0 ? LayoutHelper.ScaleHeight(20) : cp.Height);
			Font = LayoutHelper.Scale(DalvofenPar.EdenFont);
			Text = "";
            painterBox = new PainterParams
                              {
                                  TextLabel = cp.Tekst,
                                  FontText = DalvofenPar.EdenFont,
                                  ColorText = Brushes.Black,
                                  Round = 10,
                                  TextOnTop = false,
                                  NameBox = cp.MappingName,
                                  IsNotNull = false,
                                  IsValid = true,
                                  IsBox = true,
                                  IsText = true,
                                  Visible = true,
                                  VarView = cp.VarView%10,
                                  Figure = 0,
                                  Angle = 0
                              };
			// With the caption beside the field, the box extends left by LengthLabel to enclose it
			// and is padded vertically by PadingBox. For example, Left 200 and LengthLabel 80
			// start the box at x 120.
			if (!cp.TextOnTop)
			{
                painterBox.SetScaledRect(new Rectangle(Left - cp.LengthLabel, Top - LayoutHelper.ScaleHeight(3) - cp.PadingBox, Width + LayoutHelper.ScaleWidth(2) + cp.LengthLabel, Height + 2 * cp.PadingBox));
                painterBox.SetScaledPoint(new PointF(Left + LayoutHelper.ScaleWidth(10) - cp.LengthLabel, Top));
			}
			else
			{
                painterBox.SetScaledRect(new Rectangle(Left - LayoutHelper.ScaleWidth(3), Top - LayoutHelper.ScaleHeight(23), Width + LayoutHelper.ScaleWidth(5), Height + LayoutHelper.ScaleHeight(20)));
                painterBox.SetScaledPoint(new PointF(Left + LayoutHelper.ScaleWidth(2), Top - LayoutHelper.ScaleHeight(20)));
			}
           // The cast requires parent to be a MyPictureBox; any other IEdenControl throws
           // InvalidCastException.
           painterBox.SetBackColor(cp.VarView, "",  "");
            ((MyPictureBox)parent).AddPainter(painterBox);
		}

	} // *** eof class MyLabel ***
} // *** eof namespace ***
