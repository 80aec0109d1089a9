/*
 * Drives the status-strip progress bar of a form reached through a control panel or, when the
 * panel is null, through the owner cast to IEdenControl. ProgressStart disables that form and puts
 * the bar in Marquee or Continuous mode; ProgressStop re-enables the form and resets the bar to
 * Continuous at zero, so the two are called in pairs around a piece of work. IsProgressRunning
 * reports Marquee style as running, so a Continuous start does not count. ProgressSet updates the
 * value and text only through a panel.
 */
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;

namespace Eden.Src.AlgorEngine
{
    public static class ProgressBarHelper
    {
        public static bool IsProgressRunning(MyControlPanel myControlPanel, object owner)
        {
            // Any missing form or strip makes the lookup return null, which reads here as not
            // running.
            var progressBar = FindProgressBar(myControlPanel, owner);
            return progressBar != null && progressBar.Style == ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// The panel wins whenever it is given; the owner is only used when the panel is null, and
        /// it must implement IEdenControl or the cast throws.
        /// </summary>
        private static ToolStripProgressBar FindProgressBar(MyControlPanel myControlPanel, object owner)
        {
            // A panel with no form gives null at once; the owner is not tried as a fallback.
            if(myControlPanel is not null && myControlPanel.MyForm is null)
            {
                return null;
            }

            if (myControlPanel is null)
            {
                if (owner is null)
                {
                    return null;
                }

                if(((IEdenControl)owner).MyForm is null)
                {
                    return null;
                }
                // The null-conditional makes a form without a status strip yield null.
                return ((IEdenControl)owner).MyForm.StatusStip?.ProgressBar;
            }
            else
            {
                if(myControlPanel.MyForm.StatusStip != null)
                {
                    return myControlPanel.MyForm.StatusStip.ProgressBar;
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike FindProgressBar, this dereferences MyForm and StatusStip directly, so both must
        /// exist on the chosen path.
        /// </summary>
        public static void ProgressStart(MyControlPanel myControlPanel, object owner, ProgressBarStyle style = ProgressBarStyle.Marquee)
        {
            MyToolStripProgressBar prog;
            if (myControlPanel is null)
            {
                IEdenControl p = (IEdenControl)owner;
                prog = p.MyForm.StatusStip.ProgressBar;

                p.MyForm.Enabled = false;
            }
            else
            {
                prog = myControlPanel.MyForm.StatusStip.ProgressBar;
                myControlPanel.MyForm.Enabled = false;
            }
            // Continuous starts at 0 so ProgressSet can advance it; every other style requested
            // falls through to Marquee with Value 30.
            if (prog is not null && style == ProgressBarStyle.Continuous)
            {
                prog.Style = style;
                prog.Value = 0;
            }
            else if (prog is not null)
            {
                prog.Style = ProgressBarStyle.Marquee;
                prog.Value = 30;
            }
        }

        /// <summary>
        /// Mirrors ProgressStart on the same form, restoring Enabled and leaving the bar in the
        /// style IsProgressRunning treats as idle.
        /// </summary>
        public static void ProgressStop(MyControlPanel myControlPanel, object owner)
        {
            MyToolStripProgressBar prog;
            if (myControlPanel is null)
            {
                IEdenControl p = (IEdenControl)owner;
                prog = p.MyForm.StatusStip.ProgressBar;

                p.MyForm.Enabled = true;
            }
            else
            {
                prog = myControlPanel.MyForm.StatusStip.ProgressBar;
                myControlPanel.MyForm.Enabled = true;
            }
            if (prog is not null)
            {
                prog.Style = ProgressBarStyle.Continuous;
                prog.Value = 0;
            }
        }

        /// <summary>
        /// Does nothing when the panel is null, because there is no owner path here.
        /// </summary>
        public static void ProgressSet(MyControlPanel myControlPanel, int value, string text)
        {
            if (myControlPanel is not null)
            {
                myControlPanel.MyForm.StatusStip.ProgressBar.Value = value;
                myControlPanel.MyForm.StatusStip.CustomText.Text = text;
            }
        }
    }
}
