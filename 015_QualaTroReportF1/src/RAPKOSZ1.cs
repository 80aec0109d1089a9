/*
 * Builds one row from the record array t into the field TW and prints it in a layout chosen by
 * t[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1
{
    namespace KsRapKosz1
    {
        public partial class RAPKOSZ1 : ReportBase
        {
            public void A01()
            {
                // A20 runs first, and only when both Def[9] and t[7] are true.
                this.druk_zlec = (this.Def[9] && this.t[7]) ? true : false;
                if (this.druk_zlec) this.A20();

                this.TWart = this.t[5];
                this.TW = this.Tabl();

                // With Def[8] the row starts with t[0] and t[1], otherwise with only t[1]; each
                // branch also passes an empty string.
                if (this.Def[8])
                    this.TW = this.TablAdd(this.TW, this.t[0], this.t[1], "");
                else
                    this.TW = this.TablAdd(this.TW, this.t[1], "");

                if (this.b_opis2)
                    this.TW = this.TablAdd(this.TW, this.t[10]);

                foreach (var t2 in this.TKol)
                {
                    // Column codes are one-based: code 3 gives k = 2 and adds TWart[2] rounded to
                    // 2 places, codes 13 and 14 add t[11] and t[12], and other codes add nothing.
                    this.k = this.ToInt(t2) - 1;

                    if (this.k >= 0 && this.k <= 11)
                    {
                        this.TW = this.TablAdd(this.TW, this.Round(this.TWart[this.k], 2));
                    }

                    if (this.k == 12)
                    {
                        this.TW = this.TablAdd(this.TW, this.t[11]);
                    }

                    if (this.k == 13)
                    {
                        this.TW = this.TablAdd(this.TW, this.t[12]);
                    }

                }//foreach

                // Values 1 to 4 print with DruTY and p02 to p05; any other value prints with DruT
                // and p01.
                switch ((int)this.t[4])
                {

                    case 1:
                        this.DruTY("p02", this.TW);
                        break;
                    case 2:
                        this.DruTY("p03", this.TW);
                        break;
                    case 3:
                        this.DruTY("p04", this.TW);
                        break;
                    case 4:
                        this.DruTY("p05", this.TW);
                        break;
                    default:
                        this.DruT("p01", this.TW);
                        break;
                }
            }

        }

    }//namespace
}//namespace
