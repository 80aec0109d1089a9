using System;
using System.Drawing;
using System.Windows.Forms;

namespace QAlbum
{
    /// <summary>
    /// Picture viewer of the scanned document pages: the picture fits the control (aspect kept);
    /// a click switches to full size with scroll bars and back.
    /// </summary>
    public class ScalablePictureBox : UserControl
    {
        private readonly PictureBox pictureBox = new PictureBox();
        private bool fullSize;

        public ScalablePictureBox()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            pictureBox.Location = Point.Empty;
            pictureBox.Click += (s, e) => { fullSize = !fullSize; Layout(); };
            Controls.Add(pictureBox);
            Resize += (s, e) => Layout();
        }

        /// <summary>The picture shown.</summary>
        public Image Picture
        {
            get { return pictureBox.Image; }
            set { pictureBox.Image = value; Layout(); }
        }

        private new void Layout()
        {
            if (fullSize || pictureBox.Image == null)
            {
                pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBox.Location = new Point(AutoScrollPosition.X, AutoScrollPosition.Y);
            }
            else
            {
                AutoScrollPosition = Point.Empty;
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.Location = Point.Empty;
                pictureBox.Size = ClientSize;
            }
        }
    }
}
