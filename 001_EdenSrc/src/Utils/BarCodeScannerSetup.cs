/*
 * Shows, in a fixed-size dialog, how many keyboards the system reports and a checkbox for whether
 * a barcode scanner is connected. The checkbox starts from
 * BarcodeScannerHelper.BarcodeScannerConnected. OK writes the checkbox's state to the current
 * session user's row in iksys.users and says the change shows after a restart. Cancel closes
 * without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.Utils
{
    /// <summary>
    /// Setup of the barcode scanner for the logged-in user: whether a scanner is connected
    /// (iksys.users.skaner_kodow_kreskowych, read by BarcodeScannerHelper at start), with the
    /// number of keyboards that the system sees. A change takes effect at the next start.
    /// </summary>
    public class BarCodeScannerSetup : Form
    {
        private readonly CheckBox connected;

        public BarCodeScannerSetup()
        {
            Text = "Skaner kodów kreskowych";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 120);

            var keyboards = new Label { Location = new Point(12, 12), AutoSize = true };
            // Reading the keyboard count may throw; the label then shows a dash so building the
            // dialog does not fail.
            try { keyboards.Text = "Liczba klawiatur: " + BarcodeScannerHelper.NumberOfKeyboards; }
            catch (Exception) { keyboards.Text = "Liczba klawiatur: -"; }
            connected = new CheckBox
            {
                Location = new Point(12, 40), AutoSize = true,
                Text = "Skaner kodów kreskowych podłączony",
                Checked = BarcodeScannerHelper.BarcodeScannerConnected
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 84) };
            var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(234, 84) };
            // OK carries DialogResult.OK, so the dialog closes after Save whether or not the
            // update worked; a failure only shows a message box.
            ok.Click += (s, e) => Save();
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { keyboards, connected, ok, cancel });
        }

        private void Save()
        {
            try
            {
                // Matching on session_user limits the update to the logged-in user's row; the
                // checkbox's bool is bound as parameter s.
                using (var cmd = DbFactory.GetCommand("UPDATE iksys.users SET skaner_kodow_kreskowych = :s WHERE user_name = session_user"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("s", connected.Checked));
                    cmd.ExecuteNonQuery();
                }
                Messages.ShowMessage("Zmiana będzie widoczna po ponownym uruchomieniu programu.", "Komunikat");
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy zapisie iksys.users", true);
            }
        }
    }
}
