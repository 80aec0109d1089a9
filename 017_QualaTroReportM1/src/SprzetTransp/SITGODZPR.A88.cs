/*
 * Loads one month's first result row from karty_drogowe for rokKala and mcKala and turns it into a
 * header row of three leading columns, day numbers 1 to 31 and the row's godz values. It also
 * builds a per-column array p01C that marks days whose dni code is "2" or "3" with fixed
 * semicolon-separated strings.
 */
namespace QualaTro.Report.M1.SprzetTransp {
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    using QualaTro.Report.M1.SprzetTransp;
    public partial class SITGODZPR : ReportBase {
        public void A88() {
            // The x(...) column list types the record set the function returns, so ReadSelect can
            // index the columns by position.
            this.s1 = string.Concat(new object[] {
                        "\r\n                    select * from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, 1::integer,\'true\'::text)\r\n                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz text[])\r\n                       "});
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("_rokKal", this.rokKala);
            this.SqlAddParameter("_mcKal", this.mcKala);
            this.SqlOpenQuery();
            // The row's columns follow the x(...) order: grupa, nazwisko, imie, dni, godz.
            this.TNagl = ((object[])(this.ReadSelect(0)));
            this.c = ",";
            this.Tdnimc = this.TNagl[3];
            this.Trazem = this.TNagl[4];
            this.Tdni = this.Tabl(new object[] {
                        1,
                        2,
                        3,
                        4,
                        5,
                        6,
                        7,
                        8,
                        9,
                        10,
                        11,
                        12,
                        13,
                        14,
                        15,
                        16,
                        17,
                        18,
                        19,
                        20,
                        21,
                        22,
                        23,
                        24,
                        25,
                        26,
                        27,
                        28,
                        29,
                        30,
                        31});
            this.Tnic = this.Tabl(new object[31]);
            // The header keeps the first three columns, then the day numbers, then the godz
            // entries.
            this.TTN = this.Tabl(this.TNagl[0], this.TNagl[1], this.TNagl[2]);
            this.TTN = this.TablAddT(this.TTN, this.Tdni);
            this.TTN = this.TablAddT(this.TTN, this.Trazem);
            this.p01C = this.Tabl(new object[41]);
            // Day index dzip maps to column dzip+3 because three leading columns come first, so
            // dzip 0 (day 1) lands at index 3.
            for (int dzip = 0; dzip < 31; dzip = (dzip + 1)) {
                if (this.Tdnimc[dzip] == "2") {
                    this.p01C[(dzip + 3)] = "150;250;150";
                }
                if (this.Tdnimc[dzip] == "3") {
                    this.p01C[(dzip + 3)] = "250;150;150";
                }
            }
        }
    }
}
