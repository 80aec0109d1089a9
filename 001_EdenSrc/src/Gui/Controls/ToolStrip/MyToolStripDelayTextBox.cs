#region

using System;
using System.Windows.Forms;

#endregion

namespace Eden.Src.Gui.Controls.ToolStrip {
    /// <summary>
    /// Textbox poslugujacy sie zdarzeniem TextChangedWaitForDelay,
    /// wywolanym po przerwie w pisaniu
    /// </summary>
    public class MyToolStripDelayTextBox : ToolStripTextBox {
        private Timer t;
        /// <summary>
        /// Raises TextChangedWaitForDelay once typing has paused for Delay milliseconds.
        /// </summary>
        public MyToolStripDelayTextBox() {
            //default vaule
            Delay = 300;

            TextChanged += OnTextChangedWaitForDelay;
            t = new Timer();
            t.Tick += DoIt;
        }

        public int Delay { get; set; }

        /// <summary>
        /// Zdarzenie ktore jest wywolane po przerwie w pisaniu.
        /// </summary>
        public event EventHandler TextChangedWaitForDelay;

        /// <summary>
        /// Each keystroke restarts the timer, so only the last change in a burst fires the event.
        /// </summary>
        private void OnTextChangedWaitForDelay(object sender, EventArgs args) {
            //zatarzaj timer i zastartuj go od nowa
            t.Stop();
            t.Interval = Delay;
            t.Start();
        }

        /// <summary>
        /// The timer keeps running while nobody is subscribed, so it ticks again every interval.
        /// </summary>
        public void DoIt(object sender, EventArgs args) {
            if (TextChangedWaitForDelay != null) {
                TextChangedWaitForDelay(sender, args);
                t.Stop();
            }
        }

        /// <summary>
        /// Releases the timer and calls base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                TextChanged -= OnTextChangedWaitForDelay;
                t.Tick -= DoIt;
                t.Stop();
                t.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
