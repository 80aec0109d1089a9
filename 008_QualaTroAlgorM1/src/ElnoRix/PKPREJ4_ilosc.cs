/*
 * Sets the discounted daily price from the daily price and discount percent, only when a quantity
 * is entered.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix {
    //--ZALLELOR-Nowa kolumna na Ofercie--ilosc
    public class PKPREJ4_ilosc : AlgorBase {
        public void A03() {
            // Indices follow field order: 0 price, 1 discount, 3 quantity.
            TStan = (object[])ReadField("cena_dzien", "pr_rabatu", "cena_dzien_rabat", "ilosc");
            if (!IsEmpty(TStan[3])) {
                if (!IsEmpty(TStan[0])) {
                    if(!IsEmpty(TStan[1])){
                        if (TStan[1] != 0)
                        {
                            // E.g. price 200, discount 15 gives 200 * 85 / 100 = 170.
                            sp = TStan[0] * (100 - TStan[1]) / 100;
                            SaveField("cena_dzien_rabat", sp);
                        }else{
                            sp = TStan[0];
                            SaveField("cena_dzien_rabat", sp);
                        }
                    }else{
                        // Without a discount the daily price is copied unchanged.
                        sp = TStan[0];
                        SaveField("cena_dzien_rabat", sp);
                    }
                }
            }
        }
    }

}
