/*
 * Handles the rabat field: A02 clears result when its value reaches 100, and A03 calls
 * PRO00PT_ilosc with 10 when it differs from A01's reading.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_rabat : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("rabat");
        }

        public void A02()
        {
            T3 = ReadField2("rabat");
            if (T3[0] >= 100)
                result = false;
        }

        public void A03()
        {
            TT2 = ReadField("rabat");
            T = ReadField2("ilosc", "cena", "id_sl_vat", "rabat");
            // A01 must run before this, since TT1 holds its earlier reading.
            if (!Equals(TT1[0], TT2[0]))
                RunAlgor("PRO00PT_ilosc", 10);
        }
    }
}
