/*
 * Shared modal form that lays out a caller-filled list of dialog entries on a gradient panel,
 * shows them with optional OK and Anuluj buttons, and collects their results. Open takes a lock
 * and calls GetResponse. GetResponse prepares each entry against the running top offset, sizes the
 * form from it, runs ShowDialog, and reads each Result when OK was clicked. Afterwards Open
 * empties the panel, disposes each entry's label and control, clears DialogControls and resets
 * top. Callers must therefore refill the list before each Open.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using QualaTro.Algor.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogForm : Form, IDialogForm
    {
        private DialogButton Ok;
        private DialogButton Cancel;

        /// <summary>
        /// Serialises Open on the single shared instance, because DialogControls, the panel and top
        /// all belong to the form.
        /// </summary>
        private readonly object locker = new object();

        public IList<IDialogControl> DialogControls { get; set; } = new List<IDialogControl>();
        public bool OkCancel { get; set; } = true;
        public bool UseDefaultPosition { get; set; } = true;

        DialogGradientPanel panel = new DialogGradientPanel();

        /// <summary>
        /// Running y offset for the default layout. Each Prepare advances it, and Open resets it to
        /// 15.
        /// </summary>
        int top = 15;

        public DialogForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Tahoma",
				// w 1.25 razy - 10(nominalna czcionka)
				10.0f / LayoutHelper.ScaleFactor.Height
			);
            Ok = new DialogButton { Text = "OK" };
            Ok.Click += Ok_Click;
            Cancel = new DialogButton { Text = "Anuluj" };
            Cancel.Click += Cancel_Click;
            Width = 420;
            Controls.Add(panel);
        }

        private IDialogResponse GetResponse()
        {
            foreach (var dialogControl in DialogControls)
            {
                // Entries must derive from DialogControl, because Prepare, Label and Control are
                // reached through that type.
                var control = dialogControl as DialogControl;

                control.Prepare(UseDefaultPosition, ref top);

                panel.Controls.Add(control.Label);
                panel.Controls.Add(control.Control);
            }
            if (OkCancel)
            {
                // The buttons sit 20 pixels below the last entry.
                top += 20;
                Ok.Location = new Point(126, top);

                Cancel.Location = new Point(230, top);
                panel.Controls.Add(Ok);
                panel.Controls.Add(Cancel);
            }
            // Example: a single-line check box starting from top 15 ends at 77, the buttons go at
            // y 97, and the form is 167 high.
            Height = top + 70;

            var response = ShowDialog();
            // The response starts out canceled. Any close other than OK, such as the title-bar
            // close button, therefore reports Canceled with no values.
            var result = new DialogResponse
            {
                Canceled = true
            };
            if (response == DialogResult.OK)
            {
                result.Canceled = false;
                foreach (var dialogControl in DialogControls) {
                    // Values follow the order of DialogControls, one per entry.
                    result.Values.Add((dialogControl as DialogControl).Result);
                }
            }
            return result;
        }

        public IDialogResponse Open()
        {
            lock (locker)
            {
                try
                {
                    return GetResponse();
                }
                finally
                {
                    // Runs even when GetResponse throws, so the next Open never finds old entries
                    // on the panel.
                    panel.Controls.Clear();
                    foreach (var dialogControl in DialogControls)
                    {
                        var control = dialogControl as DialogControl;
                        control?.Label?.Dispose();
                        control?.Control?.Dispose();
                    }
                    DialogControls.Clear();
                    top = 15;
                }
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        const int WM_NCLBUTTONDBLCLK = 0xA3;
        /// <summary>
        /// A double-click on the title bar is swallowed here instead of reaching default window
        /// handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCLBUTTONDBLCLK) m.Result = IntPtr.Zero;
            else base.WndProc(ref m);
        }

        /// <summary>
        /// Single form instance created with the type. DialogFactory hands out this same object.
        /// </summary>
        private static readonly IDialogForm instance = new DialogForm();
        public static IDialogForm Instance => instance;

        /// <summary>
        /// The explicit interface members read and write the Form's own Location and Size.
        /// </summary>
        Point IDialogForm.Location
        {
            get
            {
                return Location;
            }

            set
            {
                Location = value;
            }
        }

        Size IDialogForm.Size
        {
            get
            {
                return Size;
            }

            set
            {
                Size = value;
            }
        }
    }

    public class DialogGradientPanel : Syncfusion.Windows.Forms.Tools.GradientPanel
    {
        /// <summary>
        /// Panel that fills the whole form with a vertical LemonChiffon to Khaki gradient.
        /// BeginInit and EndInit bracket the property setup.
        /// </summary>
        public DialogGradientPanel()
        {
            BeginInit();
            BorderColor = Color.Black;
            BorderSingle = ButtonBorderStyle.None;
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
            BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, Color.LemonChiffon, Color.Khaki);
            Font = new Font("Tahoma",
                // w 1.25 razy - 10(nominalna czcionka)
                10.0f / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, 0);
            EndInit();
        }
    }
}
