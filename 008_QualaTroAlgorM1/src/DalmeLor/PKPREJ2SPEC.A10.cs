/*
 * Recalculates one line item: warns about a short PKWiU code, then replaces the item's row in Rpoz
 * with fresh quantity, net, VAT and gross amounts for both price columns. It then sums Rpoz into
 * Rdow under my_dowod, passes control to step 40 and refreshes the grid.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.DalmeLor
    {
    public partial class PKPREJ2SPEC : AlgorBase
        {
        public void A10()
            {
            TN = (object[])ReadField("pkwiu");
            if (!IsEmpty(TN[0]))
                {
                TN[0] = Trim(TN[0]);
                n = Length(TN[0]);
                if (n<2) ShowM("Kod PKWiU za krótki, nie zostanie wydrukowany na fakturze.", "Sprzęt i transport");
                }

            Rpoz = (object[])ReadField("id", "ilosc", "cena1", "cena2", "id_sl_vat");
            // cena2 is overwritten with cena1, so Tsum indexes 4 to 6 always equal indexes 1 to 3.
            Rpoz[3] = Rpoz[2];
            // The previous row for this id is removed first, so adding it back does not duplicate
            // it.
            DTVRemove("Rpoz", ToString(Rpoz[0]));
            Svat = GetDTP("sl_vat", Rpoz[4], "st_vat_n");
            Tsum = Tabl(0, 0, 0, 0, 0, 0, 0);
            Tsum[0] = Rpoz[1];

            if (netto) { 
                Tsum[1] =Round(Rpoz[1] *Rpoz[2],2);
                Tsum[2] =Round(Rpoz[1] *Rpoz[2] *Svat[0]/100,2);
                Tsum[3] =Tsum[1] +Tsum[2];
                Tsum[4] =Round(Rpoz[1] *Rpoz[3],2);
                Tsum[5] =Round(Rpoz[1] *Rpoz[3] *Svat[0]/100,2);
                Tsum[6] =Tsum[4] +Tsum[5];

                }else {
                // Here the price is gross and VAT is taken out as gross*rate/(100+rate). For
                // example, quantity 2 at 12.30 with rate 23 gives 24.60 gross, 4.60 VAT and 20.00
                // net, with net found by subtraction.
                Tsum[3] =Round(Rpoz[1] *Rpoz[2],2);
                Tsum[2] =Round(Rpoz[1] *Rpoz[2] *((10000*Svat[0]/100m)/(ToDecimal(1d)+(Svat[0]/100m)))/10000,2);
                Tsum[1] =Tsum[3] -Tsum[2];
                Tsum[6] =Round(Rpoz[1] *Rpoz[3],2);
                Tsum[5] =Round(Rpoz[1] *Rpoz[3] *((10000*Svat[0]/100m)/(ToDecimal(1d)+(Svat[0]/100m)))/10000,2);
                Tsum[4] =Tsum[6] -Tsum[5];

                }

            DTVAddTabl("Rpoz", ToString(Rpoz[0]), "Tsum");

            DTVSum("Rpoz", "Rdow", "my_dowod");

            Tpoz =DTVTabl("Rpoz",ToString(Rpoz[0]));

            Tdow =DTVTabl("Rdow","my_dowod");

            //wysyła do algoru
            if (TablCount(Tpoz)>0) 
                {

                RunAlgor("PKPREJ2SPEC", 40);
                }
            GridRefresh("PKPREJ2SPEC");
            }

        }
    }
