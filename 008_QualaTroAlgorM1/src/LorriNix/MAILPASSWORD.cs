/*
 * Shows a modal dialog that changes the password stored in the current email_config record.
 * MAILPASSWORD.A00 builds ChangePassword around itself, and the dialog uses that AlgorBase to read
 * fields, run SQL and show messages. OK first requires the new password to be typed twice the same
 * way. It then asks the database whether the old password matches the stored one, and writes the
 * new password only on a match. Any failure clears all three boxes and leaves the dialog open.
 */
namespace QualaTro.Algor.M1.LorriNix {
using System;
using System.Drawing;
using System.Windows.Forms;
public class MAILPASSWORD : AlgorBase {
public void A00() {
// Passing this lets the dialog read the record id and run SQL through this instance; ShowDialog
// blocks until the form closes.
ChangePassword change = new ChangePassword(this);
change.ShowDialog();
}
}
public class ChangePassword : Form
{
    private readonly TextBox oldTextBox;
    private readonly TextBox newTextBox;
    private readonly TextBox repeatTextBox;
    /// <summary>
    /// Supplies the current record's id and the SQL and message helpers that Ok_Click uses.
    /// </summary>
    private readonly AlgorBase algor;
    
    public ChangePassword(AlgorBase algorBase)
    {
        algor = algorBase;
        Label oldPasswordLabel = new Label()
        {
            AutoSize = true,
            BackColor = Color.Transparent,
            Location = new Point(12, 15),
            Size = new Size(62, 13),
            Text = "Stare hasło",
            Font = new Font("Tahoma", 10F)
        };
        Label newPasswordLabel = new Label()
        {
            AutoSize = true,
            BackColor = Color.Transparent,
            Location = new Point(12, 41),
            Size = new Size(65, 13),
            Text = "Nowe hasło",
            Font = new Font("Tahoma", 10F)
        };
        Label repeatPasswordLabel = new Label()
        {
            AutoSize = true,
            BackColor = Color.Transparent,
            Location = new Point(12, 67),
            Size = new Size(104, 13),
            Text = "Powtórz nowe hasło",
            Font = new Font("Tahoma", 10F)
        };
        
        oldTextBox = new TextBox() 
        { 
            Location = new Point(170, 12), 
            Size = new Size(100, 20), 
            UseSystemPasswordChar = true
        };
        
        newTextBox = new TextBox() 
        { 
            Location = new Point(170, 38), 
            Size = new Size(100, 20), 
            UseSystemPasswordChar = true
        };
        
        repeatTextBox = new TextBox() 
        { 
            Location = new Point(170, 64), 
            Size = new Size(100, 20), 
            UseSystemPasswordChar = true
        };
        
        // DialogResult.None keeps the buttons from closing the form by themselves, so the explicit
        // Close calls in the handlers close it.
        Button cancelButton = new Button()
        {
            Location = new Point(175, 95),
            Size = new Size(80, 25),
            Text = "Anuluj",
            BackColor = Color.LightGray,
            DialogResult = DialogResult.None
        };
        cancelButton.Click += Cancel_Click;
        
        Button okButton = new Button()
        {
            Location = new Point(35, 95),
            Size = new Size(80, 25),
            Text = "OK",
            BackColor = Color.LightGray,
            DialogResult = DialogResult.None
        };
        okButton.Click += Ok_Click;
        
        Controls.AddRange(new Control[] { oldPasswordLabel, newPasswordLabel, repeatPasswordLabel, 
            oldTextBox, newTextBox, repeatTextBox, cancelButton, okButton });
        Size = new Size(286, 145);
        StartPosition = FormStartPosition.CenterScreen;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        // ClientSize is set after Size, so the inner area of 286 by 135 sets the final window
        // size.
        ClientSize = new Size(286, 135);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        ShowIcon = false;
        ShowInTaskbar = false;
        BackColor = Color.Beige;
    }
    
    private void Ok_Click(object sender, EventArgs e)
    {
        // This check comes before any database access, so a mismatch never reaches the SELECT or
        // the UPDATE.
        if (newTextBox.Text != repeatTextBox.Text)
        {
            Clear();
            algor.ShowM("Podane hasła nie pasują do siebie.", "Zmiana hasła");
            return;
        }

        // The cast requires the id field to hold a boxed long.
        long id = (long)algor.ReadField("id")[0];
        
        // The query returns the result of comparing the stored password with the typed old one, so
        // the database does the check.
        algor.SqlSetCommand("SELECT password = :password FROM email_config WHERE id = :id");
        algor.SqlAddParameter("password", oldTextBox.Text);
        algor.SqlAddParameter("id", id);
        // Only a true result leads to the UPDATE; false falls through to the failure message
        // below.
        if ((bool)algor.SqlOpenFun())
        {
            algor.SqlSetCommand("UPDATE email_config SET password = :password WHERE id = :id");
            algor.SqlAddParameter("password", newTextBox.Text);
            algor.SqlAddParameter("id", id);
            algor.SqlOpenDml();
           
            algor.ShowM("Hasło zmienione.", "Zmiana hasła");
            Close();
            return;
        }

        // Reached when the old password did not match; all three boxes are emptied so every value
        // must be typed again.
        Clear();
        algor.ShowM("Hasło nie zostało zmienione.", "Zmiana hasła");
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        Close();
    }
    
    private void Clear()
    {
        oldTextBox.Text = "";
        newTextBox.Text = "";
        repeatTextBox.Text = "";
    }
}
}
