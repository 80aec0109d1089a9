/*
 * Warns the user when the document date falls outside the year and month of the calculation
 * period.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR06_data : AlgorBase
    {
        public void A02()
        {
                        // operacje na dacie

            TGre = (object[]) ReadField("data");

            r = (object)rokKal;
            m = (object)mcKal;
            // Year and month come from the date's string form.
            rg = Year(ToString(TGre[0]));
            mg = Month(ToString(TGre[0]));

            if (r != rg || m != mg) ShowM("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", "Sprzedaż", 0, 2);
        }

    }
}
