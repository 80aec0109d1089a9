/*
 * Spreads an amount across accounts for the K52 report. A52 first computes zz1 from the 71901
 * total (x0) and the difference x4 between two ZSO totals. It then reads every account group
 * starting with 5010 and posts each group's own difference, scaled by zz1, through ZSS.
 */
namespace QualaTro.Algor.Koszty.Kosztychm {
    
    public partial class ROZKOSZTCHM : ReportBase {
        
        public override void Init() {
        }
        
        public void A52() {
            base.ZSINIT("sdowo", "K52");
            base.ZSINIT("opis", "Koszty 71901");
            base.x0 = base.ZSO("sw", "71901", "..");
            base.x1 = base.ZSO("mm", "701.0......", "..");
            base.x2 = base.ZSO("mw", "5010......", "06");
            base.x4 = (base.x1 - base.x2);
            // zz1 is computed once and reused as the multiplier for every row in the loop.
            base.zz1 = ZSWSP(base.x0, base.x4);
            // The ~ match with a leading ^ keeps only konto values that start with :kon. Grouping
            // by the first :dlk characters merges longer accounts into their 10-character prefix.
            sel_mw = " select substring(z.konto,1,:dlk) as konto, sum(m.wn) as mw\r\n " +
                "                       from ks_zsz z\r\n                        left jo" +
                "in ks_zsz_m m on m.id_ks_zsz=z.id\r\n                        w" +
                "here (z.rok,m.mc)=(:rok,:mc) and z.konto~(\'^\' || :kon)\r\n         " +
                "               group by substring(z.konto,1,:dlk)\r\n                " +
                "      ";
            SqlSetCommand(sel_mw);
            base.SqlAddParameter<short>("rok", base.rok);
            base.SqlAddParameter<short>("mc", base.mc);
            base.SqlAddParameter<string>("kon", "5010");
            base.SqlAddParameter<int>("dlk", 10);
            base.SqlOpenQuery();
            dynamic zz;
            while (base.SqlRead(out zz)) {
                // c0 comes from the grouped konto and builds the mm and mw masks and the target
                // account for that row, so x1, x3 and x4 are overwritten on each pass.
                c0 = Substring(zz[0], 4, 6);
                base.x1 = ZSO("mm", "701.0" + c0, "..");
                base.x3 = ZSO("mw", "5010" + c0, "06");
                base.x4 = (base.x1 - base.x3);
                base.x6 = (base.x4 * base.zz1);
                ZSS(1, "7110" + c0 + "2", 2, "71901", base.x6);
            }
        }
    }
}
