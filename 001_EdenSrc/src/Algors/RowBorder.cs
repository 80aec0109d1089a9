/*
 * Values skip 3, so Podkreslony | Nadkreslony gives an unnamed 3, not ObieLinie.
 */
namespace Eden.Src.Algors {
    public enum RowBorder : int {
        Brak = 0,
        Podkreslony = 1,
        Nadkreslony = 2,
        ObieLinie = 4,
    }
}
