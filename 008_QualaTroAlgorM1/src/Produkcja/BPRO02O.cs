/*
 * Opens the file at the path read from the path field.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO02O : AlgorBase
    {
        public void A00()
        {
            T = ReadField("path");
            OpenFile(T[0]);
        }

    }
}
