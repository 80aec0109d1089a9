/*
 * Common header fields; subclass constructors must create KodFormularza and CelZlozenia, because
 * SetCel writes into CelZlozenia.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public abstract class Naglowek
    {
        public KodFormularza KodFormularza;
        public int WariantFormularza;
        public CelZlozenia CelZlozenia;

        public void SetCel(Cel cel)
        {
            CelZlozenia.Cel = cel;
        }
    }
}
