// Button and icon codes that scripts of this part pass to ShowM under their own names. The engine
// takes buttons as MessageBoxButtons values (OK 0, YesNo 4) and icons as 0 information, 1 question,
// 2 warning, 3 error, 6 exclamation (Eden's Messages.GetIcon).
namespace QualaTro.Algor
{
    public static class ShowMButton
    {
        public const int OK = 0;
        public const int YesNo = 4;
    }

    public static class ShowMIcon
    {
        public const int Question = 1;
        public const int Warning = 2;
    }

    public static class Teme
    {
        public const int Informacja = 0;
        public const int Pytanko = 1;
        public const int Wykrzyknik = 6;
    }
}

namespace QualaTro.ED
{
    public enum OknoMsgBody
    {
        OkOnly = 0,
        YesNo = 4,
        Information = 0,
        Question = 1
    }
}
