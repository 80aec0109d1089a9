using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Folder
{
    /// <summary>
    /// Button of the folder's tool strip: text and image (by resource key, none when empty), and
    /// the handler run on click.
    /// </summary>
    public class FolderToolStripButton : ToolStripButton
    {
        public FolderToolStripButton(string text, string image, EventHandler handler)
        {
            Text = text;
            Font = MyFolder2.FolderFont;
            if (!string.IsNullOrEmpty(image))
            {
                Image = DalvofenPar.GetImage(image);
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            if (handler != null)
                Click += handler;
        }
    }
}
