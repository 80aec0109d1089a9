/*
 * Abstract base that each declaration implements: it exposes the header and the two subject types,
 * creates the detail positions, and sets or removes attachments.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public abstract class Deklaracja
    {
        public abstract Naglowek Naglowek();

        public abstract PodmiotType GetPodmiot1Type();

        public abstract PodmiotType GetPodmiot2Type();
        
        public abstract void CreatePozycjeSzczegolowe();

        public abstract void DeklZalOrdZu(string powod);

        public abstract void UsunZalaczniki();
    }
}
