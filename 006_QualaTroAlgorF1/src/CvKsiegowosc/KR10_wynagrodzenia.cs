/*
 * Reads the zakup, uboczne, wynagrodzenia and poz_wydatki fields and saves their sum as the
 * wydatki field.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR10_wynagrodzenia : AlgorBase
    {
        /// <summary>
        /// do pola: wynagrodzenia/wydatki
        /// dla wszystkich wynagrodzenie
        /// </summary>
        public void A03()
        {
            T = ReadField2(new string[] { "zakup", "uboczne", "wynagrodzenia", "poz_wydatki" });

            // T needs at least four entries, or this indexing throws.
            SaveField("wydatki", T[0] + T[1] + T[2] + T[3]);
        }
    }
}
