/*
 * Builds a fixed-size two-field dialog in the constructor, and all checking and saving happens in
 * Ok_Click. Ok_Click first checks that the first field is not empty and that both fields match. It
 * then hands the password to the login manager created for this user. The dialog closes with OK
 * only after that call returns; validation or saving failures leave it open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;

namespace Eden.Src
{
    /// <summary>
    /// Dialog setting a new password for the database user shown in the users panel (ChgPasswd).
    /// The password is typed twice; when both agree and are not empty it is set through the login
    /// manager of that user (ALTER ROLE, or the vault for vault users).
    /// </summary>
    public class ChgPasswordFrm : Form
    {
        private readonly string usename;
        private readonly TextBox password1 = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox password2 = new TextBox { UseSystemPasswordChar = true };

        public ChgPasswordFrm(string usename)
        {
            this.usename = usename;
            Text = "Zmiana hasła: " + usename;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Font = LayoutHelper.Scale(Eden.Src.Gui.DalvofenPar.EdenFont);
            ClientSize = new Size(320, 130);

            var label1 = new Label { Text = "Nowe hasło", AutoSize = true, Location = new Point(10, 14) };
            var label2 = new Label { Text = "Powtórz hasło", AutoSize = true, Location = new Point(10, 48) };
            password1.SetBounds(120, 10, 190, 22);
            password2.SetBounds(120, 44, 190, 22);
            var ok = new Button { Text = "OK", Location = new Point(150, 90), Size = new Size(75, 26) };
            // Cancel closes the dialog through its DialogResult with no handler, while OK has
            // none, so the dialog stays open until Ok_Click sets one.
            var cancel = new Button { Text = "Anuluj", Location = new Point(235, 90), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { label1, password1, label2, password2, ok, cancel });
            // Enter runs Ok_Click and Escape acts as the cancel button.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed before comparing, so "  ab " and "ab" match and "ab" is
            // set; spaces alone count as empty.
            string p1 = password1.Text.Trim();
            if (p1 == "")
            {
                Messages.ShowMessage("Podaj nowe hasło.", "Zmiana hasła", MessageBoxButtons.OK);
                return;
            }
            if (p1 != password2.Text.Trim())
            {
                Messages.ShowMessage("Podane hasła są różne.", "Zmiana hasła", MessageBoxButtons.OK);
                return;
            }
            try
            {
                LoginManagerFactory.Create(usename).ChangePassword(usename, p1);
            }
            catch (Exception ex)
            {
                // Returning here keeps the dialog open with both entries intact, so the user can
                // retry.
                Messages.ShowError("Nie udało się zmienić hasła użytkownika " + usename, ex, true);
                return;
            }
            Messages.ShowMessage("Hasło użytkownika " + usename + " zostało zmienione.", "Zmiana hasła", MessageBoxButtons.OK);
            // Setting OK before Close lets the ShowDialog caller tell a change from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
