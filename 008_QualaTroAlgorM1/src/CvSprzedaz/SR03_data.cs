/*
 * Takes the year and month of the record's data field and shows a ShowM warning when they differ
 * from rokKal and mcKal.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03_data : AlgorBase
    {
        public void A02()
        {
            TGre = ReadField(new string[]
            {
                "data"
            });
            r = rokKal;
            m = mcKal;
            rg = Year(ToString(TGre[0]));
            mg = Month(ToString(TGre[0]));
            // A mismatch in either the year or the month alone triggers the warning.
            if (this.r != rg || this.m != mg)
            {
                this.ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", "Magazyn", 0, 2);
            }

        }
    }
}
