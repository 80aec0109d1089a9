/*
 * Loads the company password policy and the user's last password change time, then in Check forces
 * an expired password to be replaced through a two-field dialog. The constructor reads policy
 * values from firma, the change time from iksys.users and a role comment whose part after '|' can
 * hold a later change time. A read failure clears Firma, which turns enforcement off. Check
 * validates the new password against character class and length rules, changes it through the
 * cached login manager, and records the time in iksys.users and in the role comment. It then
 * re-authenticates, and callers use newPassword when it is set.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.Utils;

public class PasswordPolicyHelper
{
    private readonly string login;
    /// <summary>
    /// Stays DateTime.MinValue when no row is read or the value won't parse, so with any positive
    /// validity period the password counts as expired.
    /// </summary>
    private DateTime data_zmiany;
    private string c_napis;
    /// <summary>
    /// Role comment in the form text|time; Check rewrites the time part.
    /// </summary>
    private string role_opis;

    /// <summary>
    /// When false, Check never asks for a new password.
    /// </summary>
    public bool Firma { get; set; } = true;

    /// <summary>
    /// These defaults stay when firma can't be read or a column fails to parse.
    /// </summary>
    public int Il_dni_wazne { get; set; } = 30;
    public int Il_godz_bez_zmian { get; set; } = 24;
    public int Blokada_po_ilu_probach { get; set; } = 5;
    public bool Admin_zmienia { get; set; } = true;
    public int Dlugosc_min { get; set; } = 8;
    public bool Litery_male { get; set; } = true;
    public bool Litery_duze { get; set; } = true;
    public bool Cyfry { get; set; } = true;
    public bool Znaki_spec { get; set; } = true;

    public PasswordPolicyHelper(string login)
    {
        this.login = login;

        using (var cmd =
               DbFactory.GetCommand(
                   " select haslo_il_dni_wazne, haslo_il_godz_bez_zmian, haslo_blokada_po_ilu_probach, haslo_admin_zmienia, haslo_dlugosc_min, haslo_litery_male, haslo_litery_duze, haslo_cyfry, haslo_znaki_spec from firma "))
        {
            try
            {
                using (var dr = cmd.ExecuteReader())
                {
                    if (dr.RecordsAffected < 1)
                    {
                        // The Read result is ignored: with no row in firma, reading columns throws
                        // and the catch below turns enforcement off.
                        dr.Read();

                        // Each column is parsed from its string form; a NULL gives an empty
                        // string, fails to parse and keeps the default.
                        if (int.TryParse(dr[0].ToString(), out var a))
                        {
                            Il_dni_wazne = a;
                        }

                        if (int.TryParse(dr[1].ToString(), out var b))
                        {
                            Il_godz_bez_zmian = b;
                        }

                        if (int.TryParse(dr[2].ToString(), out var c))
                        {
                            Blokada_po_ilu_probach = c;
                        }

                        if (bool.TryParse(dr[3].ToString(), out var d))
                        {
                            Admin_zmienia = d;
                        }

                        if (int.TryParse(dr[4].ToString(), out var e))
                        {
                            Dlugosc_min = e;
                        }

                        if (bool.TryParse(dr[5].ToString(), out var f))
                        {
                            Litery_male = f;
                        }

                        if (bool.TryParse(dr[6].ToString(), out var g))
                        {
                            Litery_duze = g;
                        }

                        if (bool.TryParse(dr[7].ToString(), out var h))
                        {
                            Cyfry = h;
                        }

                        if (bool.TryParse(dr[8].ToString(), out var i))
                        {
                            Znaki_spec = i;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Firma = false;
                Messages.ShowMessage(e.Message, "Błąd przy czytaniu firma", MessageBoxButtons.OK);
            }
        }

        // Builds the hint shown in the dialog title; with the defaults it lists min.8 and the
        // markers a, A, 0 and ! for the lower case, upper case, digit and special character rules.
        c_napis = "   min." + Dlugosc_min + " zn.    { ";
        if (Litery_male)
        {
            c_napis += " a   ";
        }

        if (Litery_duze)
        {
            c_napis += " A   ";
        }

        if (Cyfry)
        {
            c_napis += " 0   ";
        }

        if (Znaki_spec)
        {
            c_napis += " !   ";
        }

        c_napis += " }";

        var cs1 = "select haslo_data_zmiany, haslo_ile_prob_nieudanych,haslo_ip_login from iksys.users where user_name=:user_name ";
        var iNumberOfFailedAttempts = 0;
        using (var cmd = DbFactory.GetCommand(cs1))
        {
            cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", login));

            try
            {
                using (var dr = cmd.ExecuteReader())
                {
                    // Only a returned row updates the change time; errors here disable enforcement
                    // without a message.
                    if (dr.RecordsAffected < 1 && dr.Read())
                    {
                        if (!DateTime.TryParse(dr[0].ToString(), out data_zmiany))
                        {
                            data_zmiany = DateTime.MinValue;
                        }

                        if (!int.TryParse(dr[1].ToString(), out iNumberOfFailedAttempts))
                        {
                            iNumberOfFailedAttempts = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                Firma = false;
            }
        }
        var cs2 = "SELECT pg_catalog.shobj_description(r.oid, 'pg_authid') AS description FROM pg_catalog.pg_roles r where rolname=:user_name ORDER BY 1 ";
        role_opis = "";
        using (var cmd = DbFactory.GetCommand(cs2))
        {
            cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", login));
            try
            {
                using (var dr = cmd.ExecuteReader())
                {
                    if (dr.RecordsAffected < 1)
                    {
                        dr.Read();
                        // A NULL comment gives an empty string, which skips the merge below.
                        role_opis = dr[0].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                Firma = false;
                Messages.ShowMessage(e.Message, "Błąd przy czytaniu role", MessageBoxButtons.OK);
            }
        }

        // The role comment's time wins only when later, e.g. users shows a change 40 days ago and
        // the comment 10 days ago: the comment is used and with 30 days the password stays valid.
        if (!string.IsNullOrEmpty(role_opis) && role_opis.Split('|').Length > 1 && DateTime.TryParse(role_opis.Split('|')[1], out var data_zmiany1) && data_zmiany1 > data_zmiany)
        {
            data_zmiany = data_zmiany1;
        }
    }

    public bool Check(string currentPassword, out string newPassword)
    {
        newPassword = null;

        // && binds tighter than ||, so demo and demo1 always skip enforcement, while the listed
        // operator logins skip it only when UserDataProvider.IsAdmin.
        if (UserDataProvider.IsAdmin &&
            (login == "operator1" || login == "operator2" || login == "operator3" || login == "operator4" || login == "operator5" ||
             login == "operator6") || login == "demo" || login == "demo1")
        {
            Firma = false;
        }

        // Expired when last change plus Il_dni_wazne days is before now, e.g. changed 31 days ago
        // with 30 days allowed opens the dialog.
        if (Firma && data_zmiany.AddDays(Il_dni_wazne) < DateTime.Now)
        {
            var f = new MyForm("", null, "mhaslo")
            {
                Text = "Logowanie - nowe hasło. " + c_napis
            };

            // The dialog returns both fields joined by |@|, or the word Cancel.
            string output = DialogHelper.MyInputBoxT(f, "TextBox|@|TextBox", "Twoje hasło jest nieaktywne - Podaj nowe hasło|@|Powtórz nowe hasło", "|@|", "");
            MyForm.OpenedForms.Remove(f);
            f.Dispose();
            f = null;

            if (output == "Cancel")
            {
                return false;
            }
            var mas = output.Split(new[] { "|@|" }, StringSplitOptions.None);
            var p1 = mas[0];
            var p2 = mas[1];

            // Both entries are trimmed before comparing and validating, so leading or trailing
            // spaces never count toward length.
            p1 = p1.Trim();
            p2 = p2.Trim();
            if (p1 == p2)
            {
                // Stays true only if every enabled rule passes.
                var empty = true;

                var li_mal = false;
                var li_dui = false;
                var cyfr = false;
                var inne = false;

                // Only these characters count as special, so a password whose only symbol is * or
                // + fails that rule.
                var znaki = "\\|!#$%&/()=?»«@§{}.-;'<>_,";

                foreach (var z in p1)
                {
                    // One character can set several flags; non-ASCII letters count through
                    // char.IsLower and IsUpper.
                    if (char.IsLower(z))
                    {
                        li_mal = true;
                    }

                    if (char.IsUpper(z))
                    {
                        li_dui = true;
                    }

                    if (char.IsDigit(z))
                    {
                        cyfr = true;
                    }

                    if (znaki.Contains(z))
                    {
                        inne = true;
                    }
                }

                if (Litery_male && !li_mal)
                {
                    empty = false;
                }

                if (Litery_duze && !li_dui)
                {
                    empty = false;
                }

                if (Cyfry && !cyfr)
                {
                    empty = false;
                }

                if (Znaki_spec && !inne)
                {
                    empty = false;
                }

                if (Dlugosc_min > p1.Length)
                {
                    empty = false;
                }

                if (!empty)
                {
                    // Only the first failing rule, in this order, is reported.
                    if (Litery_male && !li_mal)
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe, brak małych liter.", "Logowanie", MessageBoxButtons.OK);
                    }
                    else if (Litery_duze && !li_dui)
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe, brak duzych liter.", "Logowanie", MessageBoxButtons.OK);
                    }
                    else if (Cyfry && !cyfr)
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe, brak cyfr.", "Logowanie", MessageBoxButtons.OK);
                    }
                    else if (Znaki_spec && !inne)
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe, brak znaków specjalnych.", "Logowanie", MessageBoxButtons.OK);
                    }
                    else if (Dlugosc_min > p1.Length)
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe, są za krótkie.", "Logowanie", MessageBoxButtons.OK);
                    }
                    else
                    {
                        Messages.ShowMessage("Podane hasło nie jest prawidłowe", "Logowanie", MessageBoxButtons.OK);

                    }
                    return false;
                }

                // Compared with the password typed at login; an equal entry is rejected.
                if (currentPassword != p1)
                {
                    string s;

                    // Uses the cached factory instance; both strategies change the password the
                    // same way.
                    LoginManagerFactory.Create().ChangePassword(login, p1);
                    using (var cmd =
                           DbFactory.GetCommand(
                               "update iksys.users set haslo_data_zmiany=:data_zmiany, haslo_ile_prob_nieudanych=0  where user_name=:user_name"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", login));
                        // Stamps the change with the current time and resets the failed attempt
                        // count to zero.
                        cmd.Parameters.Add(DbFactory.GetDataParameter("data_zmiany", DateTime.Now));
                        cmd.ExecuteNonQuery();
                    }

                    s = "";
                    if (!string.IsNullOrEmpty(role_opis))
                    {
                        // Keeps the text before the first | and replaces the rest with now, e.g.
                        // note|old becomes note|now; parts after a second | are dropped.
                        s = LoginManagerFactory.QuoteLiteral(role_opis.Split('|')[0] + "|" + DateTime.Now.ToString());
                    }
                    else
                    {
                        s = LoginManagerFactory.QuoteLiteral("|" + DateTime.Now.ToString());
                    }

                    // The role comment is built with the quoting helpers because the statement
                    // text is assembled as a string.
                    using (var cmd = DbFactory.GetCommand(
                               "COMMENT ON ROLE " + LoginManagerFactory.QuoteIdentifier(login) + " is " + s))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    newPassword = p1;

                    // Confirms the new password works; on failure Check returns false even though
                    // the password was already changed.
                    if (!LoginManagerFactory.Create().AuthenticateUser(login, newPassword))
                    {
                        Messages.ShowMessage("Błędna nazwa użytkownika lub hasło",
                            "Logowanie", MessageBoxButtons.OK);
                        return false;
                    }
                    Messages.ShowMessage("Hasło zostało zmienione.", "Administracja", MessageBoxButtons.OK);
                }
                else
                {
                    Messages.ShowMessage("Nowe hasło musi się różnić od starego hasła.", "Administracja", MessageBoxButtons.OK);
                    return false;
                }

            }
            else
            {
                Messages.ShowMessage("Podane hasła nie są jednakowe.", "Logowanie", MessageBoxButtons.OK);
                return false;
            }
        }
        // Reached when the password has not expired, enforcement is off, or the change succeeded.
        return true;
    }
}
