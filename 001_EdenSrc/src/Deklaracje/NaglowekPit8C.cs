/*
 * PIT-8C header with the same shape as NaglowekPit11; its constructor creates the nested objects
 * that SetCel relies on.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class NaglowekPit8C : Naglowek
    {
        public int Rok;
        public string KodUrzedu;

        public NaglowekPit8C()
        {
            KodFormularza = new KodFormularza();
            CelZlozenia = new CelZlozenia();
        }
    }
}
