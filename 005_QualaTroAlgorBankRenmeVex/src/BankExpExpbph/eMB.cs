namespace QualaTro.Algor
{
    // Button and icon codes that PLACEEXPBPHSAVE passes to ShowM/ShowS (the engine's codes: OK 0; icon warning 2).
    static class eMB
    {
        public const int OK = 0;
    }

    static class eMBi
    {
        public const int Warning = 2;
    }
}
