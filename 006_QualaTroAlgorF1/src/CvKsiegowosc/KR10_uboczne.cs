using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KR10_uboczne : AlgorBase
    {

        /// <summary>
        /// do pola: uboczne/wydatki
        /// dla wszystkich tablic uboczne
        /// </summary>
        public void A03()
        {
            T = ReadField2(new string[] { "zakup", "uboczne", "wynagrodzenia", "poz_wydatki" });

            // Total expenses for incidental-cost rows is purchases plus incidental, wages and
            // other expenses, e.g. 100+20+30+5 gives 155.
            SaveField("wydatki", T[0] + T[1] + T[2] + T[3]);
        }
    }
}
