/*
 * Shows a warning when the d_wyplaty month precedes the rokKal/mcKal month.
 */
namespace QualaTro.Algor.P1.CalbeTo
{
    public class PN03_d_wyplaty : AlgorBase
    {
        public void A02()
        {
            TGr = ReadField("d_wyplaty");
            // 100*year+month ranks months in order, e.g. 2002 < 2101.
            if (100 * rokKal + mcKal > 100 * Year(ToString(TGr[0])) + Month(ToString(TGr[0]))) ShowM("Data wypłaty jest mniejsza od miesiąca obliczeniowego!", "Płace");
        }
    }
}
