namespace QualaTro.Algor
{
    // Codes Srodki/BTI02C.cs passes to ShowM and compares its answer with, in the engine's int codes:
    // buttons are MessageBoxButtons values, icons 0 information, 1 question, 2 warning, 3 error,
    // and ShowM returns the DialogResult value.
    public static class MMB
    {
        public const int OK = 0;
        public const int TAK_NIE = 4;
    }

    public static class MMI
    {
        public const int PYTANIE = 1;
        public const int OSTRZEZENIE = 2;
    }

    public static class MDR
    {
        public const int YES = 6;
    }
}
