// Button and icon codes that a script of this part passes to ShowM under these names; the engine
// takes buttons as MessageBoxButtons values (OK 0) and icons as 0 information, 1 question,
// 2 warning, 3 error (Eden's Messages.GetIcon).
namespace QualaTro.Algor
{
    public static class AlgorMsgButtons
    {
        public const int OK = 0;
    }

    public static class AlgorMsgIcons
    {
        public const int Error = 3;
    }
}
