/*
 * PIT-11 header that adds Rok and KodUrzedu; its constructor creates the nested objects that
 * SetCel relies on.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class NaglowekPit11 : Naglowek
    {
        public int Rok;
        public string KodUrzedu;

        public NaglowekPit11()
        {
            KodFormularza = new KodFormularza();
            CelZlozenia = new CelZlozenia();
        }
    }
}
