/*
 * Recomputes unit price, net and gross after the gross value is edited. A01 keeps the gross before
 * the edit. A03 reads it again and works only when it differs: it derives the price from gross,
 * VAT rate and discount, rebuilds net and gross from that price, and saves them. A01 must run
 * first.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_brutto : AlgorBase
    {

        public void A01()
        {
            TT1 = (dynamic)ReadField(
                "brutto");
        }

        public void A03()
        {
            TT2 = (dynamic)ReadField(
                "brutto");

            T = (dynamic)ReadField2(
                "ilosc",
                "cena",
                "id_sl_vat",
                "rabat",
                "brutto");

            if (!Equals(TT1[0], TT2[0]))
            {
                SqlSetCommand("SELECT st_vat_n FROM sl_vat WHERE id=:id_sl_vat");
                SqlAddParameterT<long>("id_sl_vat", T[2]);
                SqlOpenQuery();
                V = (dynamic)ReadSelect();
                // With no matching VAT row the rate falls back to zero, so the gross is taken as
                // the net.
                if (!IsSelect)
                {
                    V = (dynamic)(dynamic[])Tabl(0M);
                };

                ilosc = T[0];
                brutto = T[4];
                vat = V[0];
                rabat = T[3];

                if(vat == 0)
                {
                    netto = brutto;
                }
                else {
                    netto = Round(brutto / ((100 + vat) / 100), 2);
                };

                // A discount of 100 or more is not backed out, which keeps the divisor from being
                // zero or negative.
                netto1 = rabat >= 100M ? netto : netto / ((100M - (rabat * ToDecimal(1d))) / 100M);

                if (ilosc != 0M)
                {
                    cena = Round((netto1 / ilosc), 2);
                }
                else {
                    cena = Round(netto, 2);
                };

                // Net and gross are rebuilt from the rounded price, so gross may drift by cents.
                // For example, gross 123, VAT 23, quantity 2 and no discount give net 100, price
                // 50 and gross 123 again.
                netto = Round((ilosc * cena), 2);

                if (rabat >= 100M)
                {
                    netto = netto;
                }
                else 
                {
                    netto = Round(netto - ((netto * rabat) / 100), 2);
                };

                if (vat == 0)
                {
                    brutto = netto;
                }
                else
                {
                    brutto = Round(netto + ((netto * vat) / 100), 2);
                };
                SaveField("cena", cena, "netto", netto, "brutto", brutto);
            }
        }
    }
}
