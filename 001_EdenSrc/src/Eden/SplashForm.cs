/*
 * A borderless, white, centred window with a title, a status label and a six-step bar. Callers set
 * SplashText and call MakeProgress as startup goes on, and both repaint at once so the window
 * updates while the UI thread is busy.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Eden
{
    /// <summary>
    /// The start window: what is loading now (SplashText) and a bar that MakeProgress moves on.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label label;
        private readonly ProgressBar progressBar;

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            Size = new Size(420, 120);
            Text = "Eden";

            var title = new Label
            {
                Text = "<eden>",
                Font = new Font("Tahoma", 18f, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Top,
                Height = 50
            };
            label = new Label
            {
                Text = "Uruchamianie",
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Top,
                Height = 30
            };
            progressBar = new ProgressBar
            {
                Dock = DockStyle.Bottom,
                Height = 16,
                Minimum = 0,
                Maximum = 6,
                Step = 1
            };
            // Docking runs from the back of the z-order, and later additions go further back. So
            // title, added last, takes the top edge first, label sits below it, and the bar holds
            // the bottom.
            Controls.Add(progressBar);
            Controls.Add(label);
            Controls.Add(title);
        }

        public string SplashText
        {
            get => label.Text;
            set
            {
                label.Text = value;
                label.Refresh();
            }
        }

        /// <summary>One step further on the bar; past the end it starts again.</summary>
        public void MakeProgress()
        {
            // At Maximum the bar goes back to 0 before stepping. With Maximum 6, the seventh call
            // shows 1.
            if (progressBar.Value >= progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            progressBar.PerformStep();
            progressBar.Refresh();
            // Handles pending window messages so the repaint shows during long startup work.
            Application.DoEvents();
        }
    }
}
