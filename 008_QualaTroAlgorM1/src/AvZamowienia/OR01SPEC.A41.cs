/*
 * Computes a quantity and two price triples for every row of data source 0, with each triple
 * holding the amount, its VAT share and their sum. Each row's figures go into the "Rpoz" store
 * under that row's id. The rows are then totalled into "Rzam" under "zamowienie". Tpoz, Tdow and
 * Tzam receive the current row's figures, the "my_dowod" entry and the total. TGr[0] chooses which
 * price columns are read, and netto chooses whether prices are treated as net or gross.
 */
using System.Windows.Forms;
using System.Data.SqlTypes;
using QualaTro.Algor;
using QualaTro.Algor.M1;
using QualaTro;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
        public void A41()
        {
            this.delete = false;
            this.Tpoz = this.Tabl(new object[] { "", "", 0, 0, 0, 0, 0, 0, 0});
            this.Tzam = this.Tabl(new object[] { "", "", 0, 0, 0, 0, 0, 0, 0});
            
            // Both stores are rebuilt from scratch on each call, so stale rows are dropped first.
            this.DTVRemove("Rpoz");
            this.DTVRemove("Rzam");

            this.Tsum = this.Tabl(new object[] { 0, 0, 0, 0, 0, 0, 0 });
            // The all-zero entry under "-1" is what Tpoz falls back to when there are no records.
            this.DTVAddTabl("Rpoz", "-1", "Tsum");
            
            this.iRec = this.PosCP(0);
            this.RecCount2 = this.CountCP(0);

            for (int d = 0; d < this.RecCount2; d++)
            {
                if (this.TGr[0] > 0)
                    this.Rpoz = this.ReadCP(0, d, new string[] { "id","ilosc_przel", "cena0w", "cena2w", "id_sl_vat" });
                else
                    this.Rpoz = this.ReadCP(0, d, new string[] { "id","ilosc_przel", "cena0", "cena2", "id_sl_vat" });
                // Rows with at most one field are skipped and get no "Rpoz" entry.
                if (this.TablCount(this.Rpoz) > 1)
                {
                    this.Svat = this.GetDTP("sl_vat", this.Rpoz[4], "st_vat_n");
                    // Null values become 0 so the arithmetic below cannot fail.
                    this.Rpoz[1] = Coalesce(this.Rpoz[1], 0);
                    this.Rpoz[2] = Coalesce(this.Rpoz[2], 0);
                    this.Rpoz[3] = Coalesce(this.Rpoz[3], 0);
                    this.Svat[0] = Coalesce(this.Svat[0], 0);
                    // Tsum is reset so values from the previous row cannot carry over.
                    this.Tsum = this.Tabl(new object[] { 0, 0, 0, 0, 0, 0, 0 });

                    //Wilosc
                    this.Tsum[0] = this.Rpoz[1];

                    if (this.netto)
                    {
                        // For example, quantity 2, price 10.00 and VAT 23 give 20.00, 4.60 and
                        // 24.60.
                        this.Tsum[1] = this.Round(this.Rpoz[1] * this.Rpoz[2], 2);
                        this.Tsum[2] = this.Round(this.Rpoz[1] * this.Rpoz[2] * this.Svat[0] / 100, 2);
                        this.Tsum[3] = this.Tsum[1] + this.Tsum[2];

                        this.Tsum[4] = this.Round(this.Rpoz[1] * this.Rpoz[3], 2);
                        this.Tsum[5] = this.Round(this.Rpoz[1] * this.Rpoz[3] * this.Svat[0] / 100, 2);
                        this.Tsum[6] = this.Tsum[4] + this.Tsum[5];
                    }
                    else
                    {
                        this.Tsum[3] = this.Round(this.Rpoz[1] * this.Rpoz[2], 2);
                        // Here the price already includes VAT, so the VAT share is amount × rate /
                        // (100 + rate). For example, 24.60 at 23 gives 4.60, leaving 20.00.
                        this.Tsum[2] = this.Round(this.Rpoz[1] * this.Rpoz[2] * (10000 * this.Svat[0] / 100m / (1 + this.Svat[0] / 100m)) / 10000, 2);
                        this.Tsum[1] = this.Tsum[3] - this.Tsum[2];

                        this.Tsum[6] = this.Round(this.Rpoz[1] * this.Rpoz[3], 2);
                        this.Tsum[5] = this.Round(this.Rpoz[1] * this.Rpoz[3] * (10000 * this.Svat[0] / 100m / (1 + this.Svat[0] / 100m)) / 10000, 2);
                        this.Tsum[4] = this.Tsum[6] - this.Tsum[5];
                    }

                    this.DTVAddTabl("Rpoz", ToString(this.Rpoz[0]), "Tsum");
                }
            }
            this.DTVSum("Rpoz", "Rzam", "zamowienie");
            if (this.RecCount2 > 0)
            {
                // When there are records, the current record's id selects its own sums.
                this.Tid = (object[])this.ReadField(new string[] { "id" });
                this.Tpoz = this.DTVTabl("Rpoz", ToString(this.Tid[0]));
            }
            else
            {
                this.Tpoz = this.DTVTabl("Rpoz", "-1");
            }
            this.Tdow = this.DTVTabl("Rdow", "my_dowod");
            this.Tzam = this.DTVTabl("Rzam", "zamowienie");
        }
    }
}
