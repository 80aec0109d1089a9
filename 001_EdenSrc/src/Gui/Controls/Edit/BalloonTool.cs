/*
 * Declares an internal NativeWindow subclass whose constructor adds nothing to base construction.
 */
namespace Eden.Src.Gui.Controls.Edit
{
    using System.Windows.Forms;

    internal class BalloonTool : NativeWindow
    {
        #region Constructor

        public BalloonTool()
        {

        }

        #endregion
    }

}
