using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src
{
    /// <summary>
    /// Small window without frame showing the progress of a long load (DtvCache), with a
    /// marquee bar. Setting ProgressText repaints the text at once, since the caller works on the UI
    /// thread between updates.
    /// </summary>
    public class ProgressForm : Form
    {
        private readonly Label label = new Label();
        private readonly ProgressBar bar = new ProgressBar();

        public ProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 70);
            Text = "Eden";
            label.SetBounds(10, 10, 400, 20);
            label.AutoEllipsis = true;
            bar.SetBounds(10, 38, 400, 18);
            bar.Style = ProgressBarStyle.Marquee;
            Controls.Add(label);
            Controls.Add(bar);
        }

        public string ProgressText
        {
            get { return label.Text; }
            set
            {
                label.Text = value;
                if (Visible)
                {
                    label.Refresh();
                }
            }
        }
    }
}
