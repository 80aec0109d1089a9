/*
 * Empty abstract serializable base type; only derived classes can construct it.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public abstract class Adres
    {
        protected Adres()
        {
            
        }
    }
}
