using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Shows a long operation (copying, reading, validating) on the status bar of the form of
    /// MyControlPanel: Start with the total, OnProgress with how far it got, Finish at the end.
    /// Without a panel nothing is shown.
    /// </summary>
    public static class BackgroundOperationProgressHelper
    {
        private static long total;
        private static int lastPercent = -1;

        public static MyControlPanel MyControlPanel { get; set; }

        public static void Start(long count)
        {
            total = count;
            lastPercent = -1;
            if (MyControlPanel != null)
            {
                ProgressBarHelper.ProgressStart(MyControlPanel, null, ProgressBarStyle.Continuous);
            }
        }

        public static void OnProgress(long index, string message)
        {
            if (MyControlPanel == null || total <= 0)
            {
                return;
            }
            var percent = (int)Math.Min(100, index * 100 / total);
            // The bar is redrawn only when the whole percentage changes.
            if (percent != lastPercent)
            {
                lastPercent = percent;
                ProgressBarHelper.ProgressSet(MyControlPanel, percent, message);
                Application.DoEvents();
            }
        }

        public static void Finish()
        {
            if (MyControlPanel != null)
            {
                ProgressBarHelper.ProgressStop(MyControlPanel, null);
            }
            total = 0;
            lastPercent = -1;
        }
    }
}
