using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Check box of a CheckBox field. Its Text is the state as the program writes it: "Tak",
    /// "Nie" or "???" (indeterminate); setting one of these sets the state.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
        public MyCheckBox()
        {
            CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public override string Text
        {
            get
            {
                switch (CheckState)
                {
                    case CheckState.Checked:
                        return "Tak";
                    case CheckState.Indeterminate:
                        return "???";
                    default:
                        return "Nie";
                }
            }
            set
            {
                switch (value)
                {
                    case "Tak":
                        CheckState = CheckState.Checked;
                        break;
                    case "Nie":
                        CheckState = CheckState.Unchecked;
                        break;
                    case "???":
                        CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                        break;
                }
            }
        }

        /// <summary>The state text is not drawn next to the box.</summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            var rect = ClientRectangle;
            var state = CheckState == CheckState.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal
                : CheckState == CheckState.Indeterminate ? System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal
                : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            var size = CheckBoxRenderer.GetGlyphSize(pevent.Graphics, state);
            CheckBoxRenderer.DrawCheckBox(pevent.Graphics, new System.Drawing.Point(rect.X + 2, rect.Y + (rect.Height - size.Height) / 2), state);
        }
    }
}
