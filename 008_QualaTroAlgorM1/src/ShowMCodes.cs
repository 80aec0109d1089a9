namespace QualaTro.Algor
{
    // Button and icon codes some M1 scripts pass to ShowM under their own names. The engine takes
    // the buttons as MessageBoxButtons values (OK 0, YesNo 4) and the icons as 0 information,
    // 1 question, 2 warning, 3 error; ShowM returns the DialogResult value (Yes 6).
    public static class MB { public const int Ok = 0, YesNo = 4; }
    public static class MBI { public const int Question = 1, Warning = 2; }
    public static class FormChoice { public const int OK = 0; }
    public static class FormIcon { public const int Exclamation = 2; }
    public static class Buttons { public const int OK = 0; }
    public static class enMessageBoxButton { public const int OK = 0; }
    public static class enMessageBoxImage { public const int Error = 3; }
    public static class EdenMessageShowButtons { public const int OK = 0; }
    public static class EdenMessageShowIcons { public const int Information = 0; }

    // Conversions PRR06KSPEC writes as Conv.ToStr / Conv.ToInt.
    public static class Conv
    {
        public static string ToStr(object value) => System.Convert.ToString(value);
        public static int ToInt(object value) => System.Convert.ToInt32(value);
    }
}
