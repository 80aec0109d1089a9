namespace QualaTro.Algor
{
    // ShowM button, icon and answer codes under the names some P1 scripts write. Engine codes:
    // buttons are MessageBoxButtons values (OK 0, YesNo 4), icons 0 information, 1 question,
    // 2 warning, 3 error; ShowM returns the DialogResult value (Yes 6).
    public static class WiadDlg { public const int Ok = 0; }
    public static class WiadMod { public const int Ostrzezenie = 2; public const int Blad = 3; }
    public static class DMessageBoxButtons { public const int OK = 0; }
    public static class DMessageBoxIcon { public const int Warning = 2; }
    public static class MessageBoxButtonsType { public const int YesNo = 4; }
    public static class MsgBoxStyle { public const int OkOnly = 0; }
    public static class MsgBoxIcon { public const int Warning = 2; }
    public enum messages { ok = 0 }
    public enum btn { yesno = 4 }
    public enum icons { question = 1, warning = 2 }
    public enum ans { yes = 6 }
    // HS14_dzien7 writes AlgD.Info and AlgB.Ok (information icon, OK button: both 0).
    public static class AlgD { public const int Info = 0; }
    public static class AlgB { public const int Ok = 0; }
    // BPN02SK writes bare names where its sibling BPN02SK1 writes the numbers (SqlOpenQuery(0), ShowM(.., 0, 0)).
    public static class BareCodes { public const int Exec = 0, Ok = 0, Info = 0, YesNo = 4, Question = 1, Yes = 6; }
    // PR14C: the main database's connection code and table (ReadSelect() reads table 0 after SqlOpenQuery(DBType.Place)).
    public static class DBType { public const int Place = 0; }
}

namespace QualaTro
{
    // Scripts write Eden.Skrypter.M_YESNO (Eden = QualaTro) for the Yes/No buttons code.
    public static class Skrypter { public const int M_YESNO = 4; }
}
