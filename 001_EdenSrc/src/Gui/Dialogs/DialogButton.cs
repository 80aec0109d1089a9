/*
 * Syncfusion ButtonAdv set up for the dialog form: Office2003 look, visual styles, image to the
 * left of the text and a fixed 84 by 23 pixel size.
 */
using System.Drawing;
using Syncfusion.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogButton : ButtonAdv
    {
        public DialogButton()
        {
			Appearance = ButtonAppearance.Office2003;
			BorderStyleAdv = (ButtonAdvBorderStyle)8;
            ComboEditBackColor = Color.Empty;
            ImageAlign = ContentAlignment.MiddleLeft;
            IsMouseDown = false;
            UseVisualStyle = true;
            Size = new Size(84, 23);
        }
    }
}
