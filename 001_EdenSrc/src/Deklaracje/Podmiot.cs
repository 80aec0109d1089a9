/*
 * Empty abstract base; OsobaNiefizyczna derives from it.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public abstract class Podmiot
    {
    }
}
