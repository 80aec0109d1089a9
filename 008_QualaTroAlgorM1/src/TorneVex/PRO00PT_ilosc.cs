/*
 * Recomputes a line's net and gross amounts when its quantity changes. A01 keeps the quantity read
 * first, and A03 reads it again with price, VAT id and discount. Only when the two quantities
 * differ does A03 run A10, which looks up the VAT rate, applies the discount and VAT, and saves
 * both totals.
 */
using sc = System.Collections;

using QualaTro.Algor;
using System.Data.Common;
using System.Data.SqlClient;
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_ilosc : AlgorBase
    {
        // 1.1 detal
        public void A01()
        {
            TT1 = ReadField(new string[] { "ilosc" });
        }

        // 3.1 detal must3
        public void A03() 
        {
            TT2 = ReadField(new string[] { "ilosc" });
            T = ReadField2(new string[] { "ilosc", "cena", "id_sl_vat", "rabat" });
           
            // TT1 must already have been filled by A01, or this comparison means nothing.
            if( !Equals(TT1[0], TT2[0]) )
            {
                RunAlgor("PRO00PT_ilosc", 10);
            }

        }

        public void A10() 
        {
            SqlSetCommand("SELECT st_vat_n FROM sl_vat WHERE id=:id_sl_vat");
            SqlAddParameterT<long>("id_sl_vat", T[2]); 

            SqlOpenQuery();
            V = ReadSelect();
            // If no VAT row is found, the rate is zero, so brutto equals netto.
            if( !IsSelect )
                V = Tabl(0.000m);

            ilosc = T[0];
            cena = T[1];
            vat = V[0];
            rabat = T[3];

            netto = Round( ilosc*cena, 2);

            // A discount of 100 or more is ignored, so the undiscounted total stays.
            if( rabat >= 100.00m )
            {
                netto = netto;
            }
            else
            {
                netto = Round( netto-((netto*rabat)/100), 2);
            }

            if( vat == 0 )
            {
                brutto = netto;
            }
            else
            {
                // For example, netto 27.00 at vat 23 gives 27.00 + 6.21 = 33.21.
                brutto = Round( netto+((netto*vat)/100), 2);
            }

            
            SaveField("netto", netto, "brutto", brutto);
            

        }
    
    }
}
