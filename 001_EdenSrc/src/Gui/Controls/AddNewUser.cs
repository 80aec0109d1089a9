/*
 * Lays out four labelled text boxes with OK and Cancel buttons. On OK it checks the input, creates
 * the database role, then inserts the user's row. The dialog closes with OK only after both steps
 * have run, while Cancel closes through its button's DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Crypto;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Dialog adding a user of the program (EdenControlsEventMethods.AddNewUser, for a user with
    /// can_add_users): the database role (ILoginManager.CreateUser, with the password in the form the
    /// login sends, Md5(Md5(password))) and the user's row in iksys.users.
    /// </summary>
    public class AddNewUser : Form
    {
        private readonly TextBox login = new TextBox();
        private readonly TextBox realName = new TextBox();
        private readonly TextBox password = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox password2 = new TextBox { UseSystemPasswordChar = true };

        public AddNewUser()
        {
            Text = "Dodanie nowego użytkownika";
            Font = DalvofenPar.EdenFont;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 170);
            // y starts at 12 and grows by 28 per row, with labels 3 lower to line up. After four
            // rows y is 124, so the buttons sit at 128.
            int y = 12;
            foreach (var (label, box) in new[] { ("Login", login), ("Imię i nazwisko", realName), ("Hasło", password), ("Powtórz hasło", password2) })
            {
                Controls.Add(new Label { Text = label, Location = new Point(12, y + 3), AutoSize = true });
                box.SetBounds(130, y, 215, 20);
                Controls.Add(box);
                y += 28;
            }
            // OK has no DialogResult, so only Ok_Click closes the dialog, and only after its
            // checks pass.
            var ok = new Button { Text = "OK", Location = new Point(190, y + 4), Size = new Size(75, 24) };
            var cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(270, y + 4), Size = new Size(75, 24) };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // The trimmed, lower-cased name is used for both the role and the row, so the two
            // match.
            string user = login.Text.Trim().ToLowerInvariant();
            if (user.Length == 0 || password.Text.Length == 0)
            {
                Messages.ShowMessage("Podaj login i hasło", "Komunikat");
                return;
            }
            if (password.Text != password2.Text)
            {
                Messages.ShowMessage("Hasła nie są zgodne", "Komunikat");
                return;
            }
            // The role comes first. If it fails, no row is inserted and the dialog stays open.
            if (!LoginManagerFactory.Create().CreateUser(user, Cryptograph.Md5(Cryptograph.Md5(password.Text))))
            {
                Messages.ShowMessage("Nie udało się utworzyć użytkownika " + user + " w bazie danych", "Komunikat");
                return;
            }
            // haslo_data_zmiany takes the database's now(), not the client clock.
            using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO iksys.users (user_name, real_name, haslo_data_zmiany) VALUES (:user_name, :real_name, now())"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", user));
                cmd.Parameters.Add(DbFactory.GetDataParameter("real_name", realName.Text.Trim()));
                cmd.ExecuteNonQuery();
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
